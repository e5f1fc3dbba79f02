/*
 * Deletes the end devices checked in the network view and returns the list to normal mode. Each
 * checked name is looked up in the repository, and the matching node is removed by Id. The list is
 * then rebuilt from the repository through the UI populator, and the delete-mode visibilities are
 * swapped back.
 */
using System;
using RalveRel.Enterprise.Interfaces;
using System.Windows.Input;
using System.Windows;
using RalveRel.UI.ViewModels;
using System.Linq;
using RalveRel.UI.Core.Dto;
using RalveRel.SharedKernel.Interfaces;

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    public sealed class NetworkViewEndDeviceSave : ICommand
    {
        private readonly INetworkRepository _networkRepository;
        private readonly IUserInterfacePopulatorService _uiPopulator;

        public NetworkViewEndDeviceSave(INetworkRepository networkRepository, IUserInterfacePopulatorService uiPopulator)
        {
            _networkRepository = networkRepository;
            _uiPopulator = uiPopulator;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object _) => true;

        public void Execute(object parameter)
        {
            if (parameter is not NetworkUserControlViewModel vm)
                return;
            // The query is lazy. It is enumerated in the loop below while vm.EndDevices still
            // holds the old list.
            var checkedNodesNames = vm.EndDevices.Where(ed => ed.IsChecked).Select(ed => ed.Name);

            // Builds a name-matching predicate for each checked name. Names with no matching node
            // are skipped silently.
            Func<string, Predicate<Enterprise.Common.Entities.INode>> getPredicate = name =>
                (n => n.Name == name);

            foreach (var name in checkedNodesNames)
            {
                if (_networkRepository.TryFindNode(getPredicate(name), out var node))
                {
                    _networkRepository.RemoveNode(node.Id);
                }
            }

            // Rebuilding from the repository with an always-true filter reflects the removals and
            // drops the old check states.
            vm.EndDevices = _uiPopulator.GetEndDevices<ModemName>(_ => true);
            vm.IsEndDeviceNormalMode = Visibility.Visible;
            vm.IsEndDeviceDeleteMode = Visibility.Hidden;
        }
    }
}
