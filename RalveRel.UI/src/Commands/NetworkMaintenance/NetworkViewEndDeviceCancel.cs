#region

using System;
using System.Windows;
using System.Windows.Input;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    /// <summary>
    /// Aborts EndDevice "Delete" mode and return to normal mode
    /// </summary>
    public sealed class NetworkViewEndDeviceCancel : ICommand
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
        /// Set "Delete" mode visibility to Collapsed and "Normal" to Visible
        /// </summary>
        /// <param name="parameter">object</param>
        public void Execute(object parameter)
        {
            if (!(parameter is NetworkUserControlViewModel networkUserControlViewModel)) return;
            // Check marks are cleared so the next delete mode starts with nothing selected.
            foreach (var cb in networkUserControlViewModel.EndDevices)
            {
                cb.IsChecked = false;
            }

            // Restores normal mode; the two visibilities are always set as opposite values.
            networkUserControlViewModel.IsEndDeviceNormalMode = Visibility.Visible;
            networkUserControlViewModel.IsEndDeviceDeleteMode = Visibility.Collapsed;
        }
    }
}
