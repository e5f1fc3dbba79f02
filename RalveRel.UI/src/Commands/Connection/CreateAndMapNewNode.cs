using System;
using System.Windows;
using System.Windows.Input;

using RalveRel.Data.Exceptions;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Exceptions;
using RalveRel.UI.Commands.DragDrop;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Enums;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.Connection
{
    /// <summary> Defines a basic association between view and board mechanics. </summary>
    /// <remarks> Encapsulates the mapping of destination <see cref="INode"/> onto a <see cref="ModelInformation"/> and sending the modem configuration. </remarks>
    public sealed class CreateAndMapNewNode : ICommand
    {
        /// <summary> An <see cref="INodeAttributeService"/> dependency. </summary>
        private readonly INodeAttributeService _nodeAttributeService;
        /// <summary> A <see cref="ISyncService"/> dependency. </summary>
        private readonly ISyncService _syncService;

        /// <summary> See <see cref="CreateAndMapNewNode.CreateAndMapNewNode(INodeAttributeService, ISyncService)"/> </summary>
        public CreateAndMapNewNode(INodeAttributeService nodeAttributeService, ISyncService syncService)
        {
            _nodeAttributeService = nodeAttributeService;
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
        /// <summary> See: <see cref="ICommand.Execute(object?)"/> </summary>
        public void Execute(object? parameter)
        {
            if (parameter is not ConnectUserControlViewModel vm)
            {
                return;
            }
            try
            {
                // The sync service returns a new end device filled from the connected modem.
                _syncService.MapDeviceToNewEndDevice(out IEndDevice connectedEndDevice);
                // A pre-shared key read from the modem is kept; only a null or empty one is
                // replaced by a generated key.
                if (string.IsNullOrEmpty(connectedEndDevice.PreSharedKey))
                {
                    connectedEndDevice.PreSharedKey = _nodeAttributeService.NextPSK();
                }
                // The node is marked NewCreated and the view-model updated only if mapping did not
                // throw.
                connectedEndDevice.State = Enterprise.Common.Enums.NodeState.NewCreated;
                vm.MappedTo = connectedEndDevice.Name;
                vm.Status = SyncState.NodeCreatedAndMapped;
            }
            catch (RepositoryException ex)
            {
                // Catch order matters: repository and modem errors get their own captions, and
                // anything else falls to the generic one; nothing is rethrown.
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
