using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using AutoMapper;

using RalveRel.Data.Exceptions;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.DragDrop
{
    /// <summary> Defines a basic association between view-model and board mechanics. </summary>
    /// <remarks> Encapsulates the drag and drop functionality for a modem data object used with <see cref="ModemsPanelDevicesViewModel"/>. </remarks>
    public sealed class CoordinatorDragDrop : ICommand
    {
        /// <summary> An <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> An <see cref="INodeAttributeService"/> dependency. </summary>
        private readonly INodeAttributeService _nodeAttributeService;

        /// <summary> See <see cref="CoordinatorDragDrop.CoordinatorDragDrop(INetworkRepository, INodeAttributeService)"/> </summary>
        public CoordinatorDragDrop(INetworkRepository networkRepository, INodeAttributeService nodeAttributeService)
        {
            _networkRepository = networkRepository;
            _nodeAttributeService = nodeAttributeService;
        }
        /// <summary> See: <see cref="ICommand.CanExecuteChanged"/> </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
        /// <summary> See: <see cref="ICommand.CanExecute(object?)"/> </summary>
        public bool CanExecute(object? c) => true;
        /// <summary> See: <see cref="ICommand.Execute(object?)"/> </summary>
        public void Execute(object? parameter)
        {
            // Unlike the edit commands, a wrong parameter type throws instead of being ignored.
            if (parameter is not ModemName modem)
            {
                throw new ArgumentException(nameof(parameter));
            }
            // The coordinator is about to become an end device, so its name must not clash with an
            // existing end device; on a clash a fresh name from the "NewEndDevice" base goes to
            // both the dragged item and the coordinator.
            if (_networkRepository.IsEndDevicePropertyCollision(ed => ed.Name == modem.Name, modem.Id))
            {
                string nextName = _nodeAttributeService.NextNameInNetwork(NameConstants.NewEndDevice);
                modem.Name = _networkRepository.Network.Coordinator.Name = nextName;
            }
            try
            {
                // On a mapping failure the details are shown and the address step below is
                // skipped.
                _networkRepository.ChangeCoordinatorToEndDevice();
            }
            catch (AutoMapperMappingException mappingException)
            {
                MessageBox.Show(mappingException.ToString(), mappingException.GetType().ToString(),
                    MessageBoxButton.OK);
                return;
            }
            // The demoted coordinator is taken to be the last end device in the list, and it
            // receives the next free address in the network.
            IEndDevice endDevice =
                _networkRepository.Network.EndDevices.Last();
            endDevice.Address = _nodeAttributeService.NextAddressInNetwork();
        }
    }
}
