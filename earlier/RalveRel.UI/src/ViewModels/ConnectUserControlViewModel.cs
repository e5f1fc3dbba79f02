/*
 * Holds the command slots and bindable state of the modem connection view. CultureChanged rebuilds
 * the I18N lookup from CultureResources, copies the button captions and two label texts out of it,
 * and returns the localized window title to its caller. The serial port list is built fresh on
 * each read, and a localized prompt is placed first in it.
 */
using Microsoft.Extensions.DependencyInjection;

using RalveRel.UI.Core;
using RalveRel.UI.Core.Enums;

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Windows.Input;

namespace RalveRel.UI.ViewModels;

public class ConnectUserControlViewModel : ViewModelBase
{
    private IEnumerable<string>? modemsNames;


    #region Commands

    public ICommand? ConfigureModem { get; set; }
    public ICommand? ConnectModemOnPort { get; set; }
    public ICommand? CreateAndMap { get; set; }
    public ICommand? DisconnectModemOnPort { get; set; }
    public ICommand? MapToModem { get; set; }

    #endregion


    #region Properties

    /// <summary>
    /// Assigning a different sequence raises a change notification through SetProperty. The plain
    /// auto-properties in this class raise none.
    /// </summary>
    public IEnumerable<string>? ModemsNames
    {
        get => modemsNames;
        set => SetProperty(ref modemsNames, value);
    }

    public string? ConfiguredFrom { get; set; }

    public string? MappedTo { get; set; }

    public bool IsDeviceConnected { get; set; }

    /// <summary>
    /// Recomputed from IsDeviceConnected on every read and never stored.
    /// </summary>
    public bool IsDeviceDisconnected => !IsDeviceConnected;


    /// <summary>
    /// Static, so it uses no instance state. Each read asks the OS for the current ports and
    /// returns a new list. For example, ports COM3 and COM5 give [prompt, COM3, COM5]. With no
    /// ports the list holds only the prompt, and the prompt is an empty string when the resource
    /// lookup returns null.
    /// </summary>
    public static IEnumerable<string>? SerialPortNames
    {
        get
        {
            var ports = SerialPort.GetPortNames().ToList();

            ports.Insert(0, CultureResources.GetValue("CoordinatorWindowSerialPicker") ?? string.Empty);
            return ports;
        }
    }

    public string? SelectedSerialPortName { get; set; }

    public string? SelectedModemToMap { get; set; }

    public string? SelectedModemToMapTo { get; set; }

    public string? StatusTextResult { get; set; }

    public SyncState Status { get; set; }

    #endregion

    #region View loading.

    public override string CultureChanged()
    {
        #region I18N

        // Each call replaces the previous dictionary, so the captions follow the current culture.
        // A value may be null when a resource is missing. ButtonCreateAndMap and ButtonCreateMap
        // both read Button_CreateAndMap.
        this.I18N = new Dictionary<string, string?> {
            { "ButtonCreateAndMap", CultureResources.GetValue("Button_CreateAndMap") },
            { "ButtonCreateMap", CultureResources.GetValue("Button_CreateAndMap") },
            { "ButtonConfigure", CultureResources.GetValue("Button_Configure") },
            { "ButtonConnect", CultureResources.GetValue("Button_Connect") },
            { "ButtonDisconnect", CultureResources.GetValue("Button_Disconnect") },
            { "Title", CultureResources.GetValue("Window_Title") },
            { "CoordinatorWindowSerialPicker", CultureResources.GetValue("CoordinatorWindowSerialPicker") },
            { "MappedTo", CultureResources.GetValue("Mapped2") },
            { "ConfiguredFrom", CultureResources.GetValue("Configured") },
            { "UsbDescription", CultureResources.GetValue("UsbDescription") },
            { "ConnectToModem", CultureResources.GetValue("ConnectToModem") },
            { "MapToModem", CultureResources.GetValue("Mapped1") },
            { "CreateAndMap", CultureResources.GetValue("CreateAndMap") },
            { "Success", CultureResources.GetValue("Success") },
            { "Failure", CultureResources.GetValue("Failure") },
            { "Coordinator", CultureResources.GetValue("Coordinator") },
            { "EndDevice", CultureResources.GetValue("EndDevice") }

        };

        #endregion
        // Every key read below was added just above, so none of these lookups can throw
        // KeyNotFoundException.
        var title = I18N["Title"];

        this.ButtonCreateAndMap = I18N["ButtonCreateMap"];
        this.ButtonConfigure = I18N["ButtonConfigure"];
        this.ButtonConnect = I18N["ButtonConnect"];
        this.ButtonDisconnect = I18N["ButtonDisconnect"];

        this.ConfiguredFrom = I18N["ConfiguredFrom"];
        this.MappedTo = I18N["MappedTo"];

        return title;
    }

    #endregion
}
