/*
 * Opens the details page of the end device whose name arrives as a string parameter. The name is
 * looked up in the network repository. On a match the node is cast to IEndDevice and fed to the
 * end-device builder, and the built view model is shown in a new EndDeviceUserControl through
 * DynamicContentChangeEvents. Non-string parameters and unknown names do nothing.
 */
using RalveRel.UI.Core.Builders;
using System;
using System.Windows.Input;
using RalveRel.UI.Language;
using RalveRel.UI.Core.Events;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.ViewModels;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.UserControls;
using System.Windows;

namespace RalveRel.UI.Commands.ModemInfo
{
    internal class EndDeviceInfoClick : ICommand
    {
        private readonly IEndDeviceModelBuilder<EndDeviceUserControlViewModel> _endDeviceVmBuilder;
        private readonly INetworkRepository _networkRepository;

        public EndDeviceInfoClick(IEndDeviceModelBuilder<EndDeviceUserControlViewModel> endDeviceVmBuilder, INetworkRepository networkRepository)
        {
            _endDeviceVmBuilder = endDeviceVmBuilder;
            _networkRepository = networkRepository;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object _) => true;

        public void Execute(object parameter)
        {
            if (parameter is not string n)
                return;
            // Matching uses string ==, so it is exact and case-sensitive.
            if (!_networkRepository.TryFindNode(ed => ed.Name == n, out INode node))
            {
                return;
            }
            // The cast assumes the matched node implements IEndDevice. The device is supplied
            // before AssignCommands and SetUpProps run, which is a different step order from the
            // coordinator builder.
            var resultVm = _endDeviceVmBuilder
                .AddBuildingInformation((IEndDevice)node)
                .AssignCommands()
                .SetUpProps()
                .GetResult();
            DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new EndDeviceUserControl(resultVm), resultVm.PageTitle));
        }
    }
}
