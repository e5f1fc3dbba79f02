/*
 * Assembles the model for the network edit screen. The constructor stores the injected commands,
 * the repository and the populator service, and creates a single model. AssignCommands fills the
 * model's command slots. SetUpProps copies the network's PAN id and description, the end device
 * and coordinator name lists, a translated count and title, and the starting visibility of each
 * section. GetResult returns that same instance each time, whether or not the other two steps have
 * run.
 */
using System.Windows;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Commands;
using RalveRel.UI.Commands.DragDrop;
using RalveRel.UI.Commands.Edit;
using RalveRel.UI.Commands.ModemInfo;
using RalveRel.UI.Commands.NetworkMaintenance;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Builders
{
    /// <summary>
    /// Builds the network edit screen: lists, counts and the initial visibility of normal and
    /// delete modes.
    /// </summary>
    internal class NetworkViewModelBuilder : IViewModelBuilder<NetworkUserControlViewModel>
    {
        private readonly NetworkViewCoordinatorAdd _addCoordinatorCommand;
        private readonly NetworkViewEndDeviceAdd _addEndDeviceCommand;
        private readonly CoordinatorDragDrop _coordinatorDragDropCommand;
        private readonly CoordinatorInfoClick _coordinatorClickCommand;
        private readonly NetworkViewCoordinatorSave _coordinatorSaveCommand;
        private readonly NetworkEditCancel _editCancelCommand;
        private readonly NetworkEditSave _editSaveCommand;
        private readonly EndDeviceInfoClick _endDeviceClickCommand;
        private readonly EndDeviceDragDrop _endDeviceDragDropCommand;
        private readonly NetworkViewEndDeviceSave _endDeviceSaveCommand;
        /// <summary>
        /// Read only in SetUpProps and never in AssignCommands, so commands can be wired before a
        /// network is loaded.
        /// </summary>
        private readonly INetworkRepository _networkRepository;
        private readonly IUserInterfacePopulatorService _uiPopulator;
        /// <summary>
        /// Created once per builder and handed out by GetResult, so every step writes into the same
        /// instance.
        /// </summary>
        private readonly NetworkUserControlViewModel _viewModel;

        public NetworkViewModelBuilder(NetworkViewCoordinatorAdd addCoordinatorCommand,
            NetworkViewEndDeviceAdd addEndDeviceCommand, CoordinatorDragDrop coordinatorDragDropCommand,
            CoordinatorInfoClick coordinatorClickCommand, NetworkViewCoordinatorSave coordinatorSaveCommand,
            NetworkEditCancel editCancelCommand, NetworkEditSave editSaveCommand,
            EndDeviceInfoClick endDeviceClickCommand, EndDeviceDragDrop endDeviceDragDropCommand,
            NetworkViewEndDeviceSave endDeviceSaveCommand, INetworkRepository networkRepository,
            IUserInterfacePopulatorService uiPopulator)
        {
            _addCoordinatorCommand = addCoordinatorCommand;
            _addEndDeviceCommand = addEndDeviceCommand;
            _coordinatorDragDropCommand = coordinatorDragDropCommand;
            _coordinatorClickCommand = coordinatorClickCommand;
            _coordinatorSaveCommand = coordinatorSaveCommand;
            _editCancelCommand = editCancelCommand;
            _editSaveCommand = editSaveCommand;
            _endDeviceClickCommand = endDeviceClickCommand;
            _endDeviceDragDropCommand = endDeviceDragDropCommand;
            _endDeviceSaveCommand = endDeviceSaveCommand;
            _networkRepository = networkRepository;
            _uiPopulator = uiPopulator;
            _viewModel = new NetworkUserControlViewModel();
        }

        /// <summary>
        /// Fills the command slots the screen uses; nothing here reads the repository or the
        /// populator.
        /// </summary>
        public IViewModelBuilder<NetworkUserControlViewModel> AssignCommands()
        {
            // SaveEdit and CancelEdit are set apart from the per-section CoordinatorSave,
            // EndDeviceSave and their cancel slots, which are assigned further down.
            _viewModel.SaveEdit = _editSaveCommand;
            _viewModel.CancelEdit = _editCancelCommand;
            _viewModel.CoordinatorAdd = _addCoordinatorCommand;
            // The cancel, delete and check-all commands are created directly here rather than
            // injected, so each builder gets its own instances.
            _viewModel.CoordinatorCancel = new NetworkViewCoordinatorCancel();
            _viewModel.CoordinatorDelete = new NetworkViewCoordinatorDelete();
            _viewModel.CoordinatorSave = _coordinatorSaveCommand;
            _viewModel.ShowCoordinatorClick = _coordinatorClickCommand;
            _viewModel.EndDeviceAdd = _addEndDeviceCommand;
            _viewModel.EndDeviceCancel = new NetworkViewEndDeviceCancel();
            _viewModel.EndDeviceDelete = new NetworkViewEndDeviceDelete();
            _viewModel.EndDeviceSave = _endDeviceSaveCommand;
            _viewModel.EndDeviceCheckAll = new NetworkViewEndDeviceCheckAll();
            _viewModel.ShowEndDeviceClick = _endDeviceClickCommand;
            // Drag-drop handling is split by modem kind, with one command for coordinators and one
            // for end devices.
            _viewModel.CoordinatorDragDropped = _coordinatorDragDropCommand;
            _viewModel.EndDeviceDragDropped = _endDeviceDragDropCommand;

            return this;
        }

        public NetworkUserControlViewModel GetResult()
        {
            return _viewModel;
        }

        public IViewModelBuilder<NetworkUserControlViewModel> SetUpProps()
        {
            // Network must already be loaded in the repository; every line here reads it.
            _viewModel.PanId = _networkRepository.Network.PanId.ToString();
            // Description is copied as it stands, so a null description stays null in the model.
            _viewModel.Description = _networkRepository.Network.Description;
            // The always-true predicate keeps every end device, and each is shown only as a
            // ModemName.
            _viewModel.EndDevices = _uiPopulator.GetEndDevices<ModemName>(ed => true);
            // Coordinators take no filter and are also reduced to ModemName entries.
            _viewModel.Coordinators = _uiPopulator.GetCoordinators<ModemName>();
            // The translated text must hold a {0} placeholder for the count of end devices.
            _viewModel.EndDevicesCount = string.Format(TranslationSource.Instance["CurrentEndDevices"],
                _networkRepository.Network.EndDevices.Count);
            // Empty search text, so the name filter starts out cleared.
            _viewModel.NameSearchValue = string.Empty;
            // Both sections start in normal mode. The coordinator delete mode is Hidden, keeping
            // its layout space, while the end device delete mode is Collapsed and takes no space.
            _viewModel.IsCoordinatorNormalMode = Visibility.Visible;
            _viewModel.IsCoordinatorDeleteMode = Visibility.Hidden;
            _viewModel.IsEndDeviceNormalMode = Visibility.Visible;
            _viewModel.IsEndDeviceDeleteMode = Visibility.Collapsed;
            // Unlike the end device count above, the title is a plain lookup with no placeholder
            // to fill.
            _viewModel.PageTitle = TranslationSource.Instance[PageTitles.Network];

            return this;
        }
    }
}
