/*
 * Fills one injected end-device view model from a domain device for editing. The caller first
 * passes the device to AddBuildingInformation, then calls AssignCommands and SetUpProps, then
 * GetResult. SetUpProps reads the stored device, so calling it before AddBuildingInformation
 * dereferences null. Both setup steps write into the same view model instance that GetResult
 * returns, so repeated builds on one builder overwrite the same object.
 */
using System.Linq;
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Commands;
using RalveRel.UI.Commands.Edit;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Builders
{
    internal class EndDeviceViewModelBuilder : IEndDeviceModelBuilder<EndDeviceUserControlViewModel>
    {
        private readonly EndDeviceEditCancel _cancelCommand;
        private readonly GenerateNewPreShared _generateNewPreSharedCommand;
        private readonly IMapper _mapper;
        private readonly INetworkRepository _networkRepository;
        private readonly EndDeviceEditSave _saveCommand;
        private readonly IUserInterfacePopulatorService _uiPopulator;
        private readonly EndDeviceUserControlViewModel _viewModel;
        /// <summary>
        /// Set only by AddBuildingInformation and null until then.
        /// </summary>
        private IEndDevice _endDeviceToBuildFrom;

        public EndDeviceViewModelBuilder(EndDeviceEditCancel cancelCommand,
            GenerateNewPreShared generateNewPreSharedCommand, IMapper mapper, INetworkRepository networkRepository,
            EndDeviceEditSave saveCommand, IUserInterfacePopulatorService uiPopulator,
            EndDeviceUserControlViewModel viewModel)
        {
            _cancelCommand = cancelCommand;
            _generateNewPreSharedCommand = generateNewPreSharedCommand;
            _mapper = mapper;
            _networkRepository = networkRepository;
            _saveCommand = saveCommand;
            _uiPopulator = uiPopulator;
            _viewModel = viewModel;
        }

        public IEndDeviceModelBuilder<EndDeviceUserControlViewModel> AddBuildingInformation(IEndDevice endDevice)
        {
            _endDeviceToBuildFrom = endDevice;
            return this;
        }

        public IViewModelBuilder<EndDeviceUserControlViewModel> AssignCommands()
        {
            _viewModel.CancelEdit = _cancelCommand;
            _viewModel.SaveEdit = _saveCommand;
            _viewModel.GeneratePreShared = _generateNewPreSharedCommand;

            return this;
        }

        public EndDeviceUserControlViewModel GetResult()
        {
            return _viewModel;
        }

        public IViewModelBuilder<EndDeviceUserControlViewModel> SetUpProps()
        {
            // Id is set from the device's Id as text. The mapper then copies the device onto the
            // existing view model rather than creating a new one.
            _viewModel.Id = _endDeviceToBuildFrom.Id.ToString();
            _mapper.Map(_endDeviceToBuildFrom, _viewModel);
            // The two modes are kept as exact opposites, so broadcasting is derived from the
            // mapped unicast flag.
            _viewModel.IsBroadcasting = !_viewModel.IsUnicasting;
            // Where is deferred, so the filter runs on each enumeration and leaves out any name
            // equal to the view model's Name at that moment.
            _viewModel.Peers = _uiPopulator.GetPeerNames().Where(ed => ed != _viewModel.Name);
            _viewModel.BaudRateValues = _uiPopulator.GetBaudRateValues();
            // The device's stored rate is kept; a device never set up ("0") starts at the first
            // offered value, null if the list is empty.
            _viewModel.BaudRate = _viewModel.BaudRate == "0" ? _viewModel.BaudRateValues.FirstOrDefault() : _viewModel.BaudRate;
            _viewModel.DataBitsValues = _uiPopulator.GetDataBitsValues();
            // Data bits follow the same rule as baud rate: "0" takes the first offered value.
            _viewModel.DataBits = _viewModel.DataBits == "0" ? _viewModel.DataBitsValues.FirstOrDefault() : _viewModel.DataBits;

            // Unicast devices show their stored peer. Broadcast devices preselect the first other
            // peer name, or null when there is none.
            if (_viewModel.IsUnicasting)
            {
                // The lookup matches a node whose Id equals the device's PeerId. SelectedPeer
                // becomes null when peer comes back null.
                _networkRepository.TryFindNode(n => n.Id == _endDeviceToBuildFrom.PeerId, out var peer);
                _viewModel.SelectedPeer = peer?.Name;
            }
            else
                _viewModel.SelectedPeer = _viewModel.Peers.FirstOrDefault();

            // ModemInfo must be non-null after mapping, or this throws.
            _viewModel.SerialNumber = _viewModel.ModemInfo.SerialNumber;
            // The translated title is a format template, and the device's name fills its
            // placeholder.
            _viewModel.PageTitle = string.Format(TranslationSource.Instance[PageTitles.EndDeviceTitle], _endDeviceToBuildFrom.Name);
            return this;
        }
    }
}
