/*
 * Produces the model for the modem summary screen from data supplied by the populator service and
 * the network repository. The constructor creates one model that this builder's methods change and
 * GetResult hands out. AssignCommands attaches the two double-click commands. SetUpProps loads all
 * end devices, resolves each one's numeric peer id to that node's address, then loads the
 * coordinators and the translated title. Neither of these two steps depends on the other having
 * run.
 */
using System;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Commands.ModemSummary;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Builders
{
    /// <summary>
    /// Builds the modem summary screen, filling in each end device's peer address from the
    /// repository.
    /// </summary>
    internal class ModemsSummaryViewModelBuilder : IViewModelBuilder<ModemsSummaryUserControlViewModel>
    {
        private readonly CoordinatorInfoOnDoubleClick _coordinatorDoubleClickCommand;
        private readonly EndDeviceInfoOnDoubleClick _endDeviceDoubleClickCommand;
        private readonly INetworkRepository _networkRepository;
        private readonly IUserInterfacePopulatorService _uiPopulator;
        /// <summary>
        /// Created once in the constructor, so calling SetUpProps again refills this same instance
        /// rather than a new one.
        /// </summary>
        private readonly ModemsSummaryUserControlViewModel _viewModel;

        public ModemsSummaryViewModelBuilder(CoordinatorInfoOnDoubleClick coordinatorDoubleClickCommand,
            EndDeviceInfoOnDoubleClick endDeviceDoubleClickCommand, INetworkRepository networkRepository, IUserInterfacePopulatorService uiPopulator)
        {
            _coordinatorDoubleClickCommand = coordinatorDoubleClickCommand;
            _endDeviceDoubleClickCommand = endDeviceDoubleClickCommand;
            _networkRepository = networkRepository;
            _uiPopulator = uiPopulator;
            _viewModel = new ModemsSummaryUserControlViewModel();
        }

        public IViewModelBuilder<ModemsSummaryUserControlViewModel> AssignCommands()
        {
            _viewModel.CoordinatorDoubleClick = _coordinatorDoubleClickCommand;
            _viewModel.EndDeviceDoubleClick = _endDeviceDoubleClickCommand;

            return this;
        }

        public ModemsSummaryUserControlViewModel GetResult()
        {
            return _viewModel;
        }

        public IViewModelBuilder<ModemsSummaryUserControlViewModel> SetUpProps()
        {
            // The predicate accepts every end device.
            _viewModel.EndDevices = _uiPopulator.GetEndDevices<EndDeviceInfo>(_ => true);

            foreach (var endDevice in _viewModel.EndDevices)
            {
                // Devices with no peer, a non-numeric peer id or a peer missing from the
                // repository keep their PeerAddress unchanged.
                if (string.IsNullOrEmpty(endDevice.PeerId))
                    continue;

                // For example, a PeerId of "7" yields id 7 and goes on to the lookup, while "A7"
                // fails to parse and the device is skipped.
                if(!int.TryParse(endDevice.PeerId, out var id))
                    continue;

                // Local function capturing this iteration's parsed id.
                bool Predicate(INode n) => n.Id == id;

                if (!_networkRepository.TryFindNode(Predicate, out var node))
                    continue;

                // The found node's address is stored as text, overwriting any PeerAddress the
                // device already held.
                endDevice.PeerAddress = node.Address.ToString();
            }

            // Coordinators are loaded after the peer loop, and their lookup does not depend on it.
            _viewModel.Coordinator = _uiPopulator.GetCoordinators<CoordinatorInfo>();
            _viewModel.PageTitle = TranslationSource.Instance[PageTitles.ModemsSummaryTitle];

            return this;
        }
    }
}
