/*
 * Binds the connected device to an existing network node picked by name in the connect view model.
 * CanExecute needs an open device connection and a non-empty SelectedModemToMap. Execute finds the
 * node in the network repository, registers it with the sync service, runs MapDeviceToNode, gives
 * the node a pre-shared key if it has none, and marks it NewCreated. Any failure is shown in a
 * message box, and repository and modem-client errors get their own captions.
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
    /// <summary> Defines a basic association between view-model and board mechanics. </summary>
    /// <remarks> Encapsulates the mapping of specified destination <see cref="INode"/> onto a <see cref="ModelInformation"/>. </remarks>
    public sealed class MapConnectModem : ICommand
    {
        /// <summary> An <see cref="INodeAttributeService"/> dependency. </summary>
        private readonly INodeAttributeService _nodeAttributeService;
        /// <summary> An <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> A <see cref="ISyncService"/> dependency. </summary>
        private readonly ISyncService _syncService;
        /// <summary> See <see cref="MapConnectModem.MapConnectModem(INodeAttributeService, INetworkRepository, ISyncService)"/> </summary>
        public MapConnectModem(INodeAttributeService nodeAttributeService, INetworkRepository networkRepository, ISyncService syncService)
        {
            _nodeAttributeService = nodeAttributeService;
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
            // Both must hold: with no open connection, or a null or empty selected name, the map
            // button stays disabled.
            return _syncService.IsConnected  && !String.IsNullOrEmpty(vm.SelectedModemToMap);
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
                // Nodes are matched by Name only; when no node has the selected name, the method
                // returns without changing the view model or showing any message.
                if (!_networkRepository.TryFindNode(n => n.Name == vm.SelectedModemToMap, out INode destination))
                {
                    return;
                }
                // The node is registered first because MapDeviceToNode is called on the object
                // RegisterMappedNode returns; if either call throws, the catch blocks below run
                // and nothing after this line is done.
                _syncService.RegisterMappedNode(destination).MapDeviceToNode();
                // A key is generated only when the node has none, so a node mapped again keeps its
                // existing pre-shared key.
                if (string.IsNullOrEmpty(destination.PreSharedKey))
                {
                    destination.PreSharedKey = _nodeAttributeService.NextPSK();
                }
                // These updates run only after mapping succeeded, so the view model never shows
                // DeviceMapped for a failed mapping.
                destination.State = Enterprise.Common.Enums.NodeState.NewCreated;
                vm.MappedTo = destination.Name;
                vm.Status = SyncState.DeviceMapped;
            }
            catch (RepositoryException ex)
            {
                // The specific exception types are caught before the general Exception so each
                // keeps its own translated caption.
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
