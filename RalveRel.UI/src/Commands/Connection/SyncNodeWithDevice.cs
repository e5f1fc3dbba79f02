/*
 * Configures the connected device from an existing node, the reverse direction of MapConnectModem.
 * CanExecute needs an open connection and a non-empty SelectedModemToMapTo. Execute finds that
 * node by name, registers it with the sync service and calls MapNodeToDevice, then marks the node
 * NewCreated and shows the node's name as ConfiguredFrom. No pre-shared key is generated here, and
 * errors are shown in message boxes as in the other connection commands.
 */
using System;
using System.Windows;
using System.Windows.Input;

using RalveRel.Data.Exceptions;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Exceptions;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Enums;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.Connection
{
    /// <summary> Defines a basic association between view-models and board mechanics. </summary>
    /// <remarks> Encapsulates the configuration of the connected device taken from a destination <see cref="INode"/>. </remarks>
    public sealed class SyncNodeWithDevice : ICommand
    {
        /// <summary> An <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> A <see cref="ISyncService"/> dependency. </summary>
        private readonly ISyncService _syncService;
        /// <summary> See <see cref="SyncNodeWithDevice.SyncNodeWithDevice(INetworkRepository, ISyncService)"/> </summary>
        public SyncNodeWithDevice(INetworkRepository networkRepository, ISyncService syncService)
        {
            _networkRepository = networkRepository;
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
            // Reads SelectedModemToMapTo, not SelectedModemToMap, so this button and the map
            // button depend on separate selections.
            return _syncService.IsConnected && !String.IsNullOrEmpty(vm.SelectedModemToMapTo);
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
                // If no node carries the selected name, the method returns quietly and the device
                // is left unconfigured.
                if (!_networkRepository.TryFindNode(n => n.Name == vm.SelectedModemToMapTo, out INode source))
                {
                    return;
                }
                // The node is registered first because MapNodeToDevice is called on the object
                // RegisterMappedNode returns; an exception here skips the state and status updates
                // below.
                _syncService.RegisterMappedNode(source).MapNodeToDevice();

                // Only reached after MapNodeToDevice returns without throwing, so a failed
                // configuration leaves the node state unchanged.
                source.State = Enterprise.Common.Enums.NodeState.NewCreated;
                vm.ConfiguredFrom = source.Name;
                vm.Status = SyncState.DeviceConfigured;
            }
            catch (RepositoryException ex)
            {
                // Repository errors are caught first so they get their own caption instead of the
                // general one below.
                MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.RepositoryException],
                    MessageBoxButton.OK);
            }
            catch (ModemClientException ex)
            {
                MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.ModemClientException],
                    MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.CLRException],
                    MessageBoxButton.OK);
            }
        }
    }
}
