/*
 * Appends a new end device, cloned from a prototype, to both the shared repository and the view's
 * EndDevices list. The repository is updated first, and the list entry copies that same clone's Id
 * and Name, so view and model refer to one device.
 */
#region

using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RalveRel.Enterprise.Interfaces;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    /// <summary>
    /// Adds new end device to network and view
    /// </summary>
    public sealed class NetworkViewEndDeviceAdd : ICommand
    {
        private readonly SharedKernel.Interfaces.INetworkRepository _networkRepository;
        private readonly INodePrototypeService _prototypeService;

        public NetworkViewEndDeviceAdd(SharedKernel.Interfaces.INetworkRepository networkRepository,
            INodePrototypeService prototypeService)
        {
            _networkRepository = networkRepository;
            _prototypeService = prototypeService;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// CanExecute => returns true
        /// </summary>
        /// <param name="c">object</param>
        public bool CanExecute(object c)
        {
            // Always enabled; nothing here limits the number of end devices.
            return true;
        }

        /// <summary>
        /// Adds next endDevice prototype into network and UI
        /// </summary>
        /// <param name="parameter">object</param>
        public void Execute(object parameter)
        {
            // A parameter of another type returns before the clone, so nothing is added to the
            // repository either.
            if (!(parameter is NetworkUserControlViewModel networkUserControlViewModel)) return;
            var endDevice = _prototypeService.CloneEndDevicePrototype();
            _networkRepository.AddEndDevice(endDevice);
            // Copying into a new list and assigning it back, rather than adding to the bound
            // collection, sends the change through the EndDevices setter.
            var endDevices = networkUserControlViewModel.EndDevices.ToList();
            endDevices.Add(new ModemName
            {
                Id = endDevice.Id,
                Name = endDevice.Name,
                State = default
            });
            networkUserControlViewModel.EndDevices = endDevices;
        }
    }
}
