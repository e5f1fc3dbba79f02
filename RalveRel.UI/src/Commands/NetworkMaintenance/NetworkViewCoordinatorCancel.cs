/*
 * Leaves coordinator delete (select) mode by swapping the two Visibility flags on the network view
 * model back to normal; it has no dependencies and is always enabled.
 */
#region

using System;
using System.Windows;
using System.Windows.Input;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    public class NetworkViewCoordinatorCancel : ICommand
    {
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
        /// Switch Delete(select) mode to normal
        /// </summary>
        /// <param name="parameter">object</param>
        public void Execute(object parameter)
        {
            if (!(parameter is NetworkUserControlViewModel networkUserControlViewModel)) return;
            // The coordinators' checked flags stay as they are; only the visible mode changes, and
            // a parameter of another type does nothing.
            networkUserControlViewModel.IsCoordinatorNormalMode = Visibility.Visible;
            networkUserControlViewModel.IsCoordinatorDeleteMode = Visibility.Collapsed;
        }
    }
}
