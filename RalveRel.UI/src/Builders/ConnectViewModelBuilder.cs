using System.Linq;

using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Commands.Connection;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Enums;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Builders
{
    /// <summary> Defines a basic association between view-models and board mechanics. </summary>
    /// <remarks> Defines a builder abstraction responsible for <see cref="ConnectUserControlViewModel"/> as an 'alternative to logic' instance. </remarks>
    internal class ConnectViewModelBuilder : IViewModelBuilder<ConnectUserControlViewModel>
    {
        /// <summary> A <see cref="CreateAndMapNewNode"/> instance. </summary>
        private readonly CreateAndMapNewNode _createAndMapCommand;
        /// <summary> A <see cref="MapConnectModem"/> instance. </summary>
        private readonly MapConnectModem _mapToModemCommand;
        /// <summary> A <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> A <see cref="PortConnectModem"/> instance. </summary>
        private readonly PortConnectModem _portConnectCommand;
        /// <summary> A <see cref="PortDisconnectModem"/> instance. </summary>
        private readonly PortDisconnectModem _portDisconnectCommand;
        /// <summary> A <see cref="ISyncService"/> instance. </summary>
        private readonly ISyncService _synchronizationService;
        /// <summary> A <see cref="SyncNodeWithDevice"/> instance. </summary>
        private readonly SyncNodeWithDevice _syncNodeWithDeviceCommand;
        /// <summary> A built <see cref="ConnectUserControlViewModel"/> instance. </summary>
        private readonly ConnectUserControlViewModel _viewModel;
        /// <summary> See <see cref="ConnectViewModelBuilder.ConnectViewModelBuilder(CreateAndMapNewNode, MapConnectModem, INetworkRepository, PortConnectModem, PortDisconnectModem, ISyncService, SyncNodeWithDevice)"/> </summary>
        public ConnectViewModelBuilder(CreateAndMapNewNode createAndMapCommand, MapConnectModem mapToModemCommand, 
            INetworkRepository networkRepository, PortConnectModem portConnectCommand, 
            PortDisconnectModem portDisconnectCommand, ISyncService synchronizationService,
            SyncNodeWithDevice syncNodeWithDeviceCommand)
        {
            _createAndMapCommand = createAndMapCommand;
            _mapToModemCommand = mapToModemCommand;
            _networkRepository = networkRepository;
            _portConnectCommand = portConnectCommand;
            _portDisconnectCommand = portDisconnectCommand;
            _synchronizationService = synchronizationService;
            _syncNodeWithDeviceCommand = syncNodeWithDeviceCommand;
            // The view-model is created here instead of being injected, so each builder owns one
            // instance and GetResult always returns that same one.
            _viewModel = new ConnectUserControlViewModel();
        }
        public IViewModelBuilder<ConnectUserControlViewModel> AssignCommands()
        {
            // The command objects come from the container, so their lifetime and sharing follow
            // its registrations; they only act on the view-model passed as their parameter.
            _viewModel.ConfigureModem = _syncNodeWithDeviceCommand;
            _viewModel.ConnectModemOnPort = _portConnectCommand;
            _viewModel.CreateAndMap = _createAndMapCommand;
            _viewModel.DisconnectModemOnPort = _portDisconnectCommand;
            _viewModel.MapToModem = _mapToModemCommand;
            return this;
        }
        public ConnectUserControlViewModel GetResult() => _viewModel;
        public IViewModelBuilder<ConnectUserControlViewModel> SetUpProps()
        {
            // The Select is deferred, so the names are read from the repository each time the list
            // is enumerated, not once at build time.
            _viewModel.ModemsNames = _networkRepository.GetAllNodes().Select(node => node.Name);
            // IsDeviceConnected is set before Status because Status is derived from it.
            _viewModel.IsDeviceConnected = _synchronizationService.IsConnected;
            _viewModel.PageTitle = TranslationSource.Instance[PageTitles.Synchronization];
            // Status follows the connection state at build time, e.g. opening the page while
            // connected shows ConnectedModem instead of WoutModem.
            _viewModel.Status = _viewModel.IsDeviceConnected ? SyncState.DeviceConnected : SyncState.DeviceDisconnected;
            return this;
        }
    }
}
