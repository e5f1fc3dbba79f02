/*
 * Toggles the check boxes of all end devices in the network view model. If any device is checked,
 * all become unchecked; only when none is checked do all become checked.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    public sealed class NetworkViewEndDeviceCheckAll : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter)
        {
            if (parameter is not NetworkUserControlViewModel vm)
                return;
            // The flag is true when at least one item is checked. Example: three devices with one
            // checked gives true, so all three are unchecked.
            bool isAllChecked = vm.EndDevices.Any(ed => ed.IsChecked);
            foreach (var modemName in vm.EndDevices)
            {
                modemName.IsChecked = !isAllChecked;
            }
        }
    }
}
