/*
 * Adds the network's coordinator from a prototype and refreshes the view's coordinator list.
 * CanExecute asks the shared repository whether the coordinator slot is empty, and WPF asks again
 * whenever CommandManager raises RequerySuggested, so the button follows that slot. Execute writes
 * the clone into Network.Coordinator, then rebuilds the bound list from the populator rather than
 * appending to it.
 */
#region

using System;
using System.Windows;
using System.Windows.Input;
using RalveRel.Enterprise.Interfaces;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    /// <summary>
    /// Adds coordinator to list
    /// </summary>
    public sealed class NetworkViewCoordinatorAdd : ICommand
    {
        private readonly SharedKernel.Interfaces.INetworkRepository _networkRepository;
        private readonly INodePrototypeService _prototypeService;
        private readonly IUserInterfacePopulatorService _uiPopulator;

        public NetworkViewCoordinatorAdd(SharedKernel.Interfaces.INetworkRepository networkRepository,
            INodePrototypeService prototypeService, IUserInterfacePopulatorService uiPopulator)
        {
            _networkRepository = networkRepository;
            _prototypeService = prototypeService;
            _uiPopulator = uiPopulator;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// CanExecute => returns true when the network has no coordinator
        /// </summary>
        /// <param name="c">object</param>
        public bool CanExecute(object c)
        {
            // The parameter is ignored; the answer depends only on repository state.
            return _networkRepository.IsCoordinatorEmpty();
        }

        /// <summary>
        /// Inserts coordinator prototype into list
        /// </summary>
        /// <param name="parameter">object</param>
        public void Execute(object parameter)
        {
            // Any other parameter, including null, makes the command a no-op.
            if (!(parameter is NetworkUserControlViewModel networkUserControlViewModel)) return;
            // Execute does not check the slot again itself; it replaces whatever Coordinator
            // holds.
            _networkRepository.Network.Coordinator = _prototypeService.CloneCoordinatorPrototype();
            networkUserControlViewModel.Coordinators = _uiPopulator.GetCoordinators<ModemName>();
        }
    }
}
