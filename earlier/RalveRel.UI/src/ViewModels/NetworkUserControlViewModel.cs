/*
 * Bindable state of the network view: coordinator and end-device name lists, filter and search
 * inputs, edit and drag-drop command slots, and paired visibility flags for normal and delete
 * modes. The two name lists are mutable backing Lists that OnNewCoordinator and OnNewEndDevice
 * append to in place before raising a change for the list property. Each normal/delete pair shares
 * one backing field, so setting either side also flips the other. Validation errors are kept in a
 * dictionary that is created lazily, and a missing dictionary reads as no errors.
 */
using Microsoft.Extensions.DependencyInjection;

using RalveRel.Enterprise.Common;
using RalveRel.UI.Core;
using RalveRel.UI.Core.Abstractions;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.Enums;
using RalveRel.UI.Core.Events;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace RalveRel.UI.ViewModels;

public partial class NetworkUserControlViewModel : ViewModelBase, INotifyDataErrorInfo
{
    private List<ModemName> coordinators = new();
    private List<ModemName> endDevices = new();
    private bool isEndDevicesFilterVisible;
    private bool isCoordinatorFilterVisible;
    private Dictionary<string, ICollection<string>>? errors;
    private Visibility isCoordinatorVisible;
    private Visibility isEndDeviceVisible;
    private string? nameSearchValue;
    private string? description;
    private string? panId;

    #region Properties

    public static IEnumerable<string> NodeStates => Enum.GetNames(typeof(Enterprise.Common.Enums.NodeState));

    public bool CanBeSaved => CoordinatorAdapter is not null;

    public bool CanDrop => true;

    /// <summary>
    /// A List argument is stored as the same instance, so later OnNewCoordinator calls add to the
    /// caller's list; any other sequence is copied. A null value makes the List constructor throw
    /// ArgumentNullException.
    /// </summary>
    public IEnumerable<ModemName> Coordinators { get => coordinators; set => SetProperty(ref coordinators, value as List<ModemName> ?? new List<ModemName>(value)); }

    public IEnumerable<ModemName> EndDevices { get => endDevices; set => SetProperty(ref endDevices, value as List<ModemName> ?? new List<ModemName>(value)); }

    #endregion

    #region Commands

    public ICommand? CancelEdit { get; set; }

    public ICommand? CoordinatorAdd { get; set; }

    public ICommand? CoordinatorCancel { get; set; }

    public ICommand? CoordinatorDelete { get; set; }

    public ICommand? CoordinatorDragDropped { get; set; }

    public ICommand? CoordinatorSave { get; set; }

    public ICommand? EndDeviceAdd { get; set; }

    public ICommand? EndDeviceCancel { get; set; }

    public ICommand? EndDeviceCheckAll { get; set; }

    public ICommand? EndDeviceDelete { get; set; }

    public ICommand? EndDeviceDragDropped { get; set; }
    public ICommand? EndDevicesFilterSearch { get; set; }

    public ICommand? EndDevicesFilterCancel { get; set; }

    public ICommand? EndDeviceSave { get; set; }

    public ICommand? SaveEdit { get; set; }

    public ICommand? ShowCoordinatorClick { get; set; }

    public ICommand? ShowEndDeviceClick { get; set; }

    #endregion
    #region Properties

    public string? Description { get => description; set => SetProperty(ref description, value); }

    public string? EndDevicesCount { get; set; }

    public bool HasErrors => errors is not null && errors.Count > 0;

    public Visibility IsCoordinatorNormalMode { get => isCoordinatorVisible; set => SetProperty(ref isCoordinatorVisible, value); }

    /// <summary>
    /// Inverse view of the same field as IsCoordinatorNormalMode. The field starts as Visible, the
    /// enum default, so delete mode starts Collapsed. Setting Visible here stores Collapsed, which
    /// hides normal mode; any other value, Hidden included, stores Visible.
    /// </summary>
    public Visibility IsCoordinatorDeleteMode { get => isCoordinatorVisible is Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed; set => SetProperty(ref isCoordinatorVisible, value is Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed); }

    public Visibility IsEndDeviceNormalMode { get => isEndDeviceVisible; set => SetProperty(ref isEndDeviceVisible, value); }

    /// <summary>
    /// Same inversion for end devices. For example, setting IsEndDeviceNormalMode to Hidden makes
    /// this read Collapsed, since only Collapsed maps to Visible.
    /// </summary>
    public Visibility IsEndDeviceDeleteMode
    {
        get => isEndDeviceVisible is Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed;
        set => SetProperty(ref isEndDeviceVisible, value is Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed);
    }

    public string? NameSearchValue { get => nameSearchValue; set => SetProperty(ref nameSearchValue, value); }

    public string? NodeStatusSearchValue { get; set; }

    public string? PanId { get => panId; set => SetProperty(ref panId, value); }

    #endregion

    /// <summary>
    /// Appends to the existing list in place. No setter runs, so the change for Coordinators is
    /// raised explicitly.
    /// </summary>
    public void OnNewCoordinator(ModemName modem)
    {
        coordinators.Add(modem);
        OnPropertyChanged(nameof(Coordinators));
    }

    public void OnNewEndDevice(ModemName modem)
    {
        endDevices.Add(modem);
        OnPropertyChanged(nameof(EndDevices));
    }

    #region INotifyDataErrorInfo
    public event EventHandler<DataErrorsChangedEventArgs>? ErrorsChanged;

    /// <summary>
    /// Only ensures the dictionary exists before notifying; it records no error itself.
    /// </summary>
    [MemberNotNull(nameof(errors))]
    private void OnErrorsChanged(string propertyName)
    {
        errors ??= new Dictionary<string, ICollection<string>>();

        ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns an empty array for an unknown property or before the dictionary exists.
    /// </summary>
    public IEnumerable GetErrors(string propertyName)
    {
        return errors?.GetValueOrDefault(propertyName) ?? Array.Empty<string>();
    }

    #endregion
}
