/*
 * Enters coordinator delete (select) mode by showing the delete controls and hiding the normal
 * ones; NetworkViewCoordinatorSave or NetworkViewCoordinatorCancel swaps them back.
 */
#region

using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    public class NetworkViewCoordinatorDelete : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// CanExecute => returns true when there are coordinators in the list
        /// </summary>
        /// <param name="parameter">object</param>
        public bool CanExecute(object parameter)
        {
            // Both tests must pass: a null or other parameter returns false, and an empty
            // Coordinators list disables the command, so select mode cannot open with nothing to
            // select.
            return parameter is NetworkUserControlViewModel networkUserControlViewModel &&
                   networkUserControlViewModel.Coordinators.Any();
        }

        /// <summary>
        /// Switch Delete(select) mode on
        /// </summary>
        /// <param name="parameter">object</param>
        public void Execute(object parameter)
        {
            if (!(parameter is NetworkUserControlViewModel networkUserControlViewModel)) return;
            // Both flags are set together so that one mode's controls are visible at a time.
            networkUserControlViewModel.IsCoordinatorNormalMode = Visibility.Collapsed;
            networkUserControlViewModel.IsCoordinatorDeleteMode = Visibility.Visible;
        }
    }
}
