/*
 * Each test gets a new container from ContainerTests.BuildProgramContainer and a network of a
 * coordinator (id 1, address 0), an end device Other (id 2, address 5) and the end device Sensor
 * (id 3, address 6, peer 1). View models come from their builders through chained SetUpProps,
 * AssignCommands and GetResult calls, and their commands write back into the same entity objects
 * the test holds. Some tests switch the shared TranslationSource culture to Czech to check that
 * validation messages are rebuilt in the new language.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Enums;
using RalveRel.UI.Language;
using RalveRel.UI.UnitTests.ServiceCollectionExtensionsTests;
using RalveRel.UI.ViewModels;
using RenteDor.CLR.SerialProtocol;
using Xunit;

namespace RalveRel.UI.UnitTests.PageTests
{
    /// <summary>
    /// The page jobs whose builders and commands have no WPF type, through the program's container
    /// and repository. One class, so the shared translation culture is changed by one test at a time.
    /// </summary>
    public sealed class PageJobsTests : IDisposable
    {
        /// <summary>
        /// A new container per test instance, disposed in Dispose; the repository resolved from it
        /// is the same object the view models and later lookups in the test see.
        /// </summary>
        private readonly ServiceProvider _provider = ContainerTests.BuildProgramContainer();
        private readonly Coordinator _coordinator;
        private readonly EndDevice _endDevice;

        public PageJobsTests()
        {
            // Reset first because TranslationSource.Instance is static and an earlier test may
            // have left it on cs-CZ; the English status texts below come from the invariant
            // culture.
            TranslationSource.Instance.CurrentCulture = CultureInfo.InvariantCulture;
            var repository = _provider.GetRequiredService<INetworkRepository>();
            repository.InitializeNewNetwork();
            _coordinator = new Coordinator
            {
                Id = 1, Address = 0, CheckTime = 30, Name = "Coordinator", PreSharedKey = "0A", ModemInfo = new ModemInfo { SerialNumber = "12" },
                PortSettings = new PortSettings { BaudRate = 19200, DataBits = 8, StopBits = StopBits.One }
            };
            repository.Network.Coordinator = _coordinator;
            // Other holds address 5, the duplicate the end-device editor tries, and has no peer,
            // which the summary shows as a null peer address.
            repository.AddEndDevice(new EndDevice { Id = 2, Address = 5, Name = "Other", PortSettings = new PortSettings(), ModemInfo = new ModemInfo() });
            _endDevice = new EndDevice
            {
                Id = 3, Address = 6, CheckTime = 10, Name = "Sensor", PeerId = 1, PreSharedKey = "0B", ModemInfo = new ModemInfo { SerialNumber = "34" },
                PortSettings = new PortSettings { BaudRate = 57600, DataBits = 7, StopBits = StopBits.One }
            };
            repository.AddEndDevice(_endDevice);
        }

        public void Dispose() => _provider.Dispose();

        /// <summary>
        /// The coordinator builder takes no input; it reads the coordinator from the repository.
        /// </summary>
        private CoordinatorUserControlViewModel OpenCoordinator() =>
            _provider.GetRequiredService<IViewModelBuilder<CoordinatorUserControlViewModel>>().SetUpProps().AssignCommands().GetResult();

        [Fact]
        public void CoordinatorEditorShouldRefuseEmptyNameRevertAndSave()
        {
            var vm = OpenCoordinator();
            // The editor shows numbers as strings, so 19200 and 8 arrive as "19200" and "8".
            Assert.Equal(("19200", "8"), (vm.BaudRate, vm.DataBits));

            vm.Name = string.Empty;
            // An empty name is a validation error, and any error makes SaveEdit's CanExecute
            // false.
            Assert.False(vm.SaveEdit.CanExecute(vm));
            TranslationSource.Instance.CurrentCulture = new CultureInfo("cs-CZ");
            // CultureChanged rebuilds the current errors, so the error already raised comes back
            // in Czech.
            vm.CultureChanged();
            Assert.Equal("Hodnota je povinná.", vm.GetErrors(nameof(vm.Name)).Cast<string>().Single());
            // CancelEdit reloads the view model from the entity, dropping the empty name and its
            // error.
            vm.CancelEdit.Execute(vm);
            Assert.Equal("Coordinator", vm.Name);

            vm.Name = "Renamed";
            vm.BaudRate = "9600";
            vm.StopBits = "Two";
            vm.SaveEdit.Execute(vm);
            // Saving parses the strings back into typed values and sets the coordinator to Ready,
            // the orange state of a node set up but not in sync.
            Assert.Equal(("Renamed", 9600, StopBits.Two, NodeState.Ready),
                (_coordinator.Name, _coordinator.PortSettings.BaudRate, _coordinator.PortSettings.StopBits, _coordinator.State));
        }

        [Fact]
        public void EndDeviceEditorShouldRefuseDuplicateAddressRevertAndSave()
        {
            // The end-device builder needs the entity first; here commands are assigned before the
            // properties are set up.
            var vm = _provider.GetRequiredService<IEndDeviceModelBuilder<EndDeviceUserControlViewModel>>()
                .AddBuildingInformation(_endDevice).AssignCommands().SetUpProps().GetResult();
            Assert.Equal(("57600", "7"), (vm.BaudRate, vm.DataBits));

            // 5 is Other's address, so the duplicate-address message names Other.
            vm.Address = "5";
            vm.Name = string.Empty;
            Assert.False(vm.SaveEdit.CanExecute(vm));
            // After a language switch the message still names the node that holds the address.
            TranslationSource.Instance.CurrentCulture = new CultureInfo("cs-CZ");
            vm.CultureChanged();
            Assert.Equal("Adresu již používá Other.", vm.GetErrors(nameof(vm.Address)).Cast<string>().Single());
            Assert.Equal("Hodnota je povinná.", vm.GetErrors(nameof(vm.Name)).Cast<string>().Single());
            vm.CancelEdit.Execute(vm);
            Assert.Equal("6", vm.Address);

            // A value that is not a number is refused, even while another end device has address 0.
            _provider.GetRequiredService<INetworkRepository>().Network.EndDevices[0].Address = 0;
            vm.Address = "x";
            // Had "x" been taken as 0, it would also clash with Other's address; the single range
            // message shows it is not.
            Assert.Equal(new[] { "Zadejte celé číslo od 0 do 65535." }, vm.GetErrors(nameof(vm.Address)).Cast<string>());
            // A peer that no node holds stops the save before anything is stored.
            (vm.Address, vm.Name, vm.IsUnicasting, vm.SelectedPeer) = ("7", "Unsaved", true, "Nobody");
            vm.SaveEdit.Execute(vm);
            // The entity keeps its old name and Offline, the default state it was created with.
            Assert.Equal(("Sensor", NodeState.Offline), (_endDevice.Name, _endDevice.State));
            // With unicasting off the unknown peer no longer stops a save, as the next save shows.
            vm.IsUnicasting = false;

            vm.Address = "7";
            vm.Name = "Renamed";
            vm.DataBits = "8";
            vm.SaveEdit.Execute(vm);
            // Baud rate 57600 is kept from the entity while data bits become 8, and the state
            // becomes Configured, the same orange value as Ready.
            Assert.Equal(((ushort?)7, "Renamed", 57600, 8, NodeState.Configured),
                (_endDevice.Address, _endDevice.Name, _endDevice.PortSettings.BaudRate, _endDevice.PortSettings.DataBits, _endDevice.State));
        }

        [Fact]
        public void NodeReadFromModemShouldOpenInItsEditorAndSave()
        {
            // As PortConnectModem and MapConnectModem do; those commands load WPF's MessageBox.
            var sync = _provider.GetRequiredService<ISyncService>();
            // Any port name works, since the simulated modem is created for it on first use.
            Assert.True(sync.TryConnect("COM-PageJobs"));
            sync.SyncDeviceInformation();
            // Reading the modem into Sensor fills its settings from the modem; the editor built
            // afterwards must then raise no validation error.
            sync.RegisterMappedNode(_endDevice).MapDeviceToNode();
            var vm = _provider.GetRequiredService<IEndDeviceModelBuilder<EndDeviceUserControlViewModel>>()
                .AddBuildingInformation(_endDevice).AssignCommands().SetUpProps().GetResult();

            Assert.False(vm.HasErrors);
            Assert.True(vm.SaveEdit.CanExecute(vm));
        }

        [Fact]
        public void NewPreSharedKeyShouldBeGenerated()
        {
            var vm = OpenCoordinator();

            vm.GeneratePreShared.Execute(vm);

            // A key of 32 uppercase hex digits, the same form the attribute service produces.
            Assert.Matches("^[0-9A-F]{32}$", vm.PreSharedKey);
        }

        [Fact]
        public void ModemsSummaryShouldListCoordinatorAndEndDevices()
        {
            var vm = _provider.GetRequiredService<IViewModelBuilder<ModemsSummaryUserControlViewModel>>().SetUpProps().AssignCommands().GetResult();

            Assert.Equal(("Coordinator", "19200"), (vm.Coordinator.Single().Name, vm.Coordinator.Single().BaudRate));
            // PeerAddress is the peer's address, not its id: Sensor's peer id 1 is the
            // coordinator, whose address 0 is shown as "0", and Other has no peer.
            Assert.Equal(new[] { ("Other", null), ("Sensor", "0") }, vm.EndDevices.Select(ed => (ed.Name, ed.PeerAddress)));
        }

        [Fact]
        public void SynchronizationPageShouldShowEachStatus()
        {
            var vm = _provider.GetRequiredService<IViewModelBuilder<ConnectUserControlViewModel>>().SetUpProps().AssignCommands().GetResult();
            // The coordinator is listed first, then the end devices in repository order.
            Assert.Equal(new[] { "Coordinator", "Other", "Sensor" }, vm.ModemsNames);
            Assert.Equal("No modem is connected.", vm.StatusTextResult);

            vm.Status = SyncState.DeviceConnected;
            Assert.Equal("The modem is connected.", vm.StatusTextResult);
            vm.MappedTo = "Sensor";
            // MappedTo is set before the status whose text includes it, as ConfiguredFrom is
            // below.
            vm.Status = SyncState.DeviceMapped;
            Assert.Equal("The modem was read into Sensor.", vm.StatusTextResult);
            vm.Status = SyncState.NodeCreatedAndMapped;
            Assert.Equal("New end device Sensor was created from the modem.", vm.StatusTextResult);
            vm.ConfiguredFrom = "Coordinator";
            vm.Status = SyncState.DeviceConfigured;
            Assert.Equal("The modem was configured from Coordinator.", vm.StatusTextResult);
        }
    }
}
