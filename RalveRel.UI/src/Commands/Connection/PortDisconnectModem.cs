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

    /// <summary> Defines a basic association between view and board mechanics. </summary>
    /// <remarks> Encapsulates the disconnecting from specified <see cref="ModemMapEntry.Port"/> of given <see cref="ISyncService"/>. </remarks>
    public sealed class PortDisconnectModem : ICommand
    {
        /// <summary> An <see cref="ISyncService"/> dependency. </summary>
        private readonly ISyncService _syncService;
        /// <summary> See <see cref="PortDisconnectModem.PortDisconnectModem(ISyncService)"/> </summary>
        public PortDisconnectModem(ISyncService syncService)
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
        public bool CanExecute(object? c) => _syncService.IsConnected;
        /// <summary> Command execution that tries to disconnect from an <see cref="ModemMapEntry.Port"/> defined by <see cref="ISyncService"/> instance. </summary>
        /// <param name="parameter"> A <see cref="ConnectUserControlViewModel"/> instance. </param>
        /// <remarks> Execution of that command occurs after clicking a <see cref="ConnectUserControlViewModel.DisconnectModemOnPort"/> button. </remarks>
        public void Execute(object? parameter)
        {
            if (parameter is not ConnectUserControlViewModel vm)
            {
                return;
            }
            try
            {
                // If Disconnect throws, the view-model keeps its connected state and selections.
                _syncService.Disconnect(); // disconnect from modem
            }
            catch (Exception ex) // user exceptions
            {
                MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.CLRException],
                        MessageBoxButton.OK);
                return;
            }
            vm.IsDeviceConnected = false; // change flag before setting to a null
            // Clearing the selections disables the map and configure commands, whose CanExecute
            // needs non-empty names.
            vm.SelectedModemToMap = null;
            vm.SelectedModemToMapTo = null;
            vm.SelectedSerialPortName = null;
            // The status goes back to the same value the builder sets when no modem is connected.
            vm.Status = SyncState.DeviceDisconnected;
        }
    }
}
