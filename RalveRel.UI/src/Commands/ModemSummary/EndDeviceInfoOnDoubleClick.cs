/*
 * Opens the details page for the end device double-clicked in the modem summary, where the
 * parameter is an EndDeviceInfo row. The row's Name is matched against the repository's nodes. A
 * found node is cast to IEndDevice, passed through the end-device builder, and shown in a new
 * EndDeviceUserControl. Wrong parameter types or unmatched names leave the current view unchanged.
 */
using RalveRel.UI.Core.Builders;
using System;
using System.Windows.Input;
using System.Linq;
using RalveRel.UI.Core.Events;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.ViewModels;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.UserControls;

namespace RalveRel.UI.Commands.ModemSummary
{
    internal class EndDeviceInfoOnDoubleClick : ICommand
    {
        private readonly IEndDeviceModelBuilder<EndDeviceUserControlViewModel> _endDeviceVmBuilder;
        private readonly INetworkRepository _networkRepository;

        public EndDeviceInfoOnDoubleClick(IEndDeviceModelBuilder<EndDeviceUserControlViewModel> endDeviceVmBuilder, INetworkRepository networkRepository)
        {
            _endDeviceVmBuilder = endDeviceVmBuilder;
            _networkRepository = networkRepository;
        }
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// Enabled whenever the network holds at least one end device. It does not check that the
        /// clicked row still matches a node; Execute covers that by returning early.
        /// </summary>
        public bool CanExecute(object _)
            => _networkRepository.Network.EndDevices.Any();

        public void Execute(object parameter)
        {
            if (parameter is not EndDeviceInfo ed)
                return;
            if (!_networkRepository.TryFindNode(n => n.Name == ed.Name, out INode node))
                return;
            // Builder order: the device first, then commands, then properties.
            var resultVm = _endDeviceVmBuilder
                .AddBuildingInformation((IEndDevice)node)
                .AssignCommands()
                .SetUpProps()
                .GetResult();
            DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new EndDeviceUserControl(resultVm), resultVm.PageTitle));
        }
    }
}
