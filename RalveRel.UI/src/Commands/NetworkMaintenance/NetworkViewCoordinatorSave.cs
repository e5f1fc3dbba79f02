/*
 * Ends coordinator delete mode. If the user checked at least one entry, it removes the coordinator
 * from the shared repository, and in every case it returns the view to normal mode.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    public class NetworkViewCoordinatorSave : ICommand
    {
        private readonly INetworkRepository _networkRepository;

        public NetworkViewCoordinatorSave(INetworkRepository networkRepository)
        {
            _networkRepository = networkRepository;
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
            return true;
        }

        /// <summary>
        /// Deletes checked coordinators from the list, switches Delete(select) mode back
        /// </summary>
        /// <param name="parameter">object</param>
        public void Execute(object parameter)
        {
            if (!(parameter is NetworkUserControlViewModel networkUserControlViewModel)) return;
            // Only whether any name is checked matters: DeleteCoordinator takes no argument, so a
            // checked entry removes the repository's coordinator as a whole.
            var checkedNames =
                (from c in networkUserControlViewModel.Coordinators
                    where c.IsChecked
                    select c.Name).ToList();
            if (checkedNames.Any())
            {
                _networkRepository.DeleteCoordinator();
                // The bound list is replaced with an empty one to match the repository. For
                // example, one checked coordinator leaves zero entries, while nothing checked
                // leaves both the list and the repository unchanged.
                networkUserControlViewModel.Coordinators = new List<ModemName>();
            }

            networkUserControlViewModel.IsCoordinatorNormalMode = Visibility.Visible;
            networkUserControlViewModel.IsCoordinatorDeleteMode = Visibility.Collapsed;
        }
    }
}
