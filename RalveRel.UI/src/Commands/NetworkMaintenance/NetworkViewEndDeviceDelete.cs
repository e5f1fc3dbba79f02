/*
 * Switches the network view's end-device list into delete mode by hiding the normal panel and
 * showing the delete panel; no devices are removed here. It is enabled only for a network view
 * model with at least one end device.
 */
using System;
using System.Windows.Input;
using System.Windows;
using RalveRel.UI.ViewModels;
using System.Linq;

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    public sealed class NetworkViewEndDeviceDelete : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            if (parameter is not NetworkUserControlViewModel vm)
                return false;
            return vm.EndDevices.Any();
        }

        public void Execute(object parameter)
        {
            if (parameter is not NetworkUserControlViewModel vm)
                return;
            // Both visibilities are set together so that only one mode shows at a time. The
            // end-device save command swaps them back.
            vm.IsEndDeviceNormalMode = Visibility.Hidden;
            vm.IsEndDeviceDeleteMode = Visibility.Visible;
        }
    }
}
