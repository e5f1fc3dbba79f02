using System;
using System.Windows.Input;

using RalveRel.Enterprise.Interfaces;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Enums;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.Connection
{
    using System.Windows;

    /// <summary> Defines a basic association between view-model and board mechanics. </summary>
    /// <remarks> Encapsulates the connection to specified <see cref="ModemMapEntry.Port"/>. </remarks>
    public sealed class PortConnectModem : ICommand
    {
        /// <summary> A <see cref="ISyncService"/> dependency. </summary>
        private readonly ISyncService _syncService;
        /// <summary> See <see cref="PortConnectModem.PortConnectModem(ISyncService)"/> </summary>
        public PortConnectModem(ISyncService syncService)
        {
            _syncService = syncService;
        }
        /// <summary> See: <see cref="ICommand.CanExecuteChanged"/> </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
        /// <summary> See: <see cref="ICommand.CanExecute(object?)"/> </summary>
        public bool CanExecute(object? parameter)
        {
            if (parameter is not ConnectUserControlViewModel vm)
            {
                return false;
            }
            // Connecting is offered only while disconnected and with a port chosen.
            return !_syncService.IsConnected && !String.IsNullOrEmpty(vm.SelectedSerialPortName);
        }
        /// <summary> See: <see cref="ICommand.Execute(object?)"/> </summary>
        public void Execute(object? parameter)
        {
            if (parameter is not ConnectUserControlViewModel vm)
            {
                return;
            }
            try
            {
                // On the same port a reconnect happens only when disconnected; an open connection
                // on that port is left alone.
                if (_syncService.CurrentPort == vm.SelectedSerialPortName) // reconnection on selected port
                {
                    if(!_syncService.IsConnected) // lastly it was disconnected 
                    {
                        if(_syncService.TryConnect(vm.SelectedSerialPortName)) // successful connection
                        {
                            vm.Status = SyncState.DeviceConnected;
                            vm.IsDeviceConnected = true;
                            // Device information is synced only after a successful connect and
                            // after the flags are set; a failed TryConnect leaves the view-model
                            // unchanged.
                            _syncService.SyncDeviceInformation();
                        }
                    }
                }
                else
                {
                    // On a different port the open connection is closed first, so only one port is
                    // in use at a time.
                    if (_syncService.IsConnected) // lastly it was connected - switching connection
                    {
                        _syncService.Disconnect();
                    }
                    if (_syncService.TryConnect(vm.SelectedSerialPortName)) // successful connection
                    {
                        vm.Status = SyncState.DeviceConnected;
                        vm.IsDeviceConnected = true;
                        _syncService.SyncDeviceInformation();
                    }
                }
            }
            catch (ArgumentNullException)
            {
                // A null port name gets a port-specific message; both handlers clear
                // IsDeviceConnected so the view does not show a connection.
                MessageBox.Show(TranslationSource.Instance[MessageBoxConstants.PortErrorText], TranslationSource.Instance[MessageBoxConstants.PortErrorCaption],
                                MessageBoxButton.OK);
                vm.IsDeviceConnected = false;
            }
            catch (Exception ex) // user exceptions
            {
                MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.CLRException],
                    MessageBoxButton.OK);
                vm.IsDeviceConnected = false;
            }
        }
    }
}
