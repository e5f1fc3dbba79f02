/*
 * Bindable state for one coordinator modem: serial settings, identity fields, edit command slots
 * and validation errors through INotifyDataErrorInfo. The flow control, parity and stop bits lists
 * come straight from the System.IO.Ports enums, and the port list comes from the OS. Baud-rate and
 * data-bit choices are assigned from outside and keep their previous value when given null. The
 * errors dictionary is created only when OnErrorsChanged first runs, and HasErrors and GetErrors
 * both treat a missing dictionary as no errors.
 */
using AutoMapper;

using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.Events;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Windows.Input;
using System.Windows.Threading;

namespace RalveRel.UI.ViewModels;

public class CoordinatorUserControlViewModel : ViewModelBase, INotifyDataErrorInfo, IModemViewModel
{
    private bool isNotTest = false;
    private Dictionary<string, ICollection<string>>? errors;
    private IEnumerable<string>? baudRateValues;
    private IEnumerable<string>? dataBitsValues;

    #region Properties (Enumeration and collection like properties).

    /// <summary>
    /// Enum names as strings, for example None, XOnXOff, RequestToSend and RequestToSendXOnXOff.
    /// </summary>
    public static IEnumerable<string> FlowControlValues => Enum.GetNames(typeof(Handshake));

    public static IEnumerable<string> ParityValues => Enum.GetNames(typeof(Parity));

    public static IEnumerable<string>? SerialPortNames => SerialPort.GetPortNames();

    public static IEnumerable<string> StopBitsValues => Enum.GetNames(typeof(StopBits));

    /// <summary>
    /// The getter yields null until a non-null sequence is assigned. A later null assignment is
    /// ignored and the previous list stays.
    /// </summary>
    public IEnumerable<string> BaudRateValues
    {
        get => baudRateValues!;
        set
        {
            if (value is null) return;
            SetProperty(ref baudRateValues, value);
        }
    }

    public IEnumerable<string> DataBitsValues
    {
        get => dataBitsValues!;
        set
        {
            if (value is null) return;
            SetProperty(ref dataBitsValues, value);
        }
    }

    #endregion

    public string? Address { get; set; }

    public ICommand? CancelEdit { get; set; }

    public string? CheckTime { get; set; }

    public string? DataBits { get; set; }

    public ICommand? GeneratePreShared { get; set; }

    /// <summary>
    /// A dictionary that exists but holds no entries still counts as no errors.
    /// </summary>
    public bool HasErrors => errors is not null && errors.Count > 0;

    public string? Id { get; set; }

    public bool IsBroadcasting { get; set; }

    public IModemInfo? ModemInfo { get; set; }

    public string? BaudRate { get; set; }

    public string? FlowControl { get; set; }

    public string? Name { get; set; }

    public string? Parity { get; set; }

    public string? PreSharedKey { get; set; }

    public ICommand? SaveEdit { get; set; }

    public string? SerialNumber { get; set; }

    public Enterprise.Common.Enums.NodeState State { get; set; } = Enterprise.Common.Enums.NodeState.Undefined;

    public string? StopBits { get; set; }

    #region INotifyDataErrorInfo
    public event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;

    [MemberNotNull(nameof(errors))]
    private void OnErrorsChanged(string propertyName)
    {
        errors ??= new Dictionary<string, ICollection<string>>();

        ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns an empty array rather than null, both for an unknown property and before any error
    /// dictionary exists.
    /// </summary>
    public IEnumerable GetErrors(string propertyName)
    {
        return errors?.GetValueOrDefault(propertyName) ?? Array.Empty<string>();
    }

    #endregion
}
