/*
 * Bindable state for one end-device modem: serial settings, identity fields, a peer list with a
 * selected peer, broadcast and unicast flags, edit command slots and validation errors through
 * INotifyDataErrorInfo. The option lists come from the System.IO.Ports enums and the OS port list.
 * Baud-rate and data-bit choices are assigned from outside and ignore null. Errors live in a
 * dictionary that is created lazily by OnErrorsChanged, and a missing dictionary means no errors.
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

public class EndDeviceUserControlViewModel : ViewModelBase, INotifyDataErrorInfo, IModemViewModel
{
    private bool isNotTest = false;
    private Dictionary<string, ICollection<string>>? errors;
    private IEnumerable<string>? baudRateValues;
    private IEnumerable<string>? dataBitsValues;
    private IEnumerable<string>? peers;

    #region Properties (Enumeration and collection like properties).

    public static IEnumerable<string> FlowControlValues => Enum.GetNames(typeof(Handshake));

    public static IEnumerable<string> ParityValues => Enum.GetNames(typeof(Parity));

    public static IEnumerable<string>? SerialPortNames => SerialPort.GetPortNames();

    /// <summary>
    /// Enum names as strings: None, One, Two and OnePointFive.
    /// </summary>
    public static IEnumerable<string> StopBitsValues => Enum.GetNames(typeof(StopBits));

    /// <summary>
    /// The getter yields null until a non-null sequence is assigned. After that, a null assignment
    /// is ignored and the old list remains.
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

    /// <summary>
    /// Replacing the whole peer sequence raises a change notification. SelectedPeer, by contrast,
    /// is a plain auto-property.
    /// </summary>
    public IEnumerable<string>? Peers { get => peers; set => SetProperty(ref peers, value); }

    #endregion

    public string? Address { get; set; }

    public string? BaudRate { get; set; }

    public ICommand? CancelEdit { get; set; }

    public string? CheckTime { get; set; }

    public string? DataBits { get; set; }

    public ICommand? GeneratePreShared { get; set; }

    public bool HasErrors => errors is not null && errors.Count > 0;

    public string? Id { get; set; }

    public bool IsBroadcasting { get; set; }

    public bool IsUnicasting { get; set; }

    public IModemInfo? ModemInfo { get; set; }

    public string? FlowControl { get; set; }

    public string? Name { get; set; }

    public string? Parity { get; set; }

    public string? PreSharedKey { get; set; }

    public string? SelectedPeer { get; set; }

    public ICommand? SaveEdit { get; set; }

    public string? SerialNumber { get; set; }

    public Enterprise.Common.Enums.NodeState State { get; set; } = Enterprise.Common.Enums.NodeState.Undefined;

    public string? StopBits { get; set; }

    #region INotifyDataErrorInfo
    public event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;

    /// <summary>
    /// After this call errors is non-null, but the call adds no entries, so HasErrors stays false.
    /// </summary>
    [MemberNotNull(nameof(errors))]
    private void OnErrorsChanged(string propertyName)
    {
        errors ??= new Dictionary<string, ICollection<string>>();

        ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns an empty array for an unknown property or before the dictionary exists, never null.
    /// </summary>
    public IEnumerable GetErrors(string propertyName)
    {
        return errors?.GetValueOrDefault(propertyName) ?? Array.Empty<string>();
    }

    #endregion
}
