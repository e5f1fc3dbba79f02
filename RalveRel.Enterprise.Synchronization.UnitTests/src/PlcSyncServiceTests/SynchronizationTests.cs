/*
 * Each test instance builds its own repository, sets PAN id 0x1234 and wires the three services
 * into PlcSyncService. A test connects with TryConnect, then either writes a node to the modem
 * through RegisterMappedNode(node).MapNodeToDevice, or calls SyncDeviceInformation first and reads
 * the modem back with MapDeviceToNode or MapDeviceToNewEndDevice. The checks then look at what the
 * simulated modem stored in its State, or at the node that was filled.
 */
using System;
using System.Linq;
using AutoMapper;
using RalveRel.Data.Services;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.Enterprise.Synchronization.Exceptions;
using RalveRel.Enterprise.Synchronization.Services;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Services;
using RenteDor.CLR.MT_PLC_SEM1;
using RenteDor.CLR.SerialProtocol;
using Xunit;

namespace RalveRel.Enterprise.Synchronization.UnitTests.PlcSyncServiceTests
{
    /// <summary>
    /// The synchronization jobs through the services joined as the program joins them; only the
    /// modem is the simulated one, on a port of each test's own.
    /// </summary>
    public sealed class SynchronizationTests
    {
        /// <summary>
        /// 32 hex digits, compared against the modem's stored key bytes through
        /// Convert.ToHexString, which writes uppercase, so the constant must stay uppercase to
        /// match.
        /// </summary>
        private const string CoordinatorKey = "000102030405060708090A0B0C0D0E0F";
        private readonly INetworkRepository _networkRepository = new NetworkRepository(new MapperConfiguration(_ => { }).CreateMapper());
        /// <summary>
        /// The simulated modems live in a static table keyed by port name, so a fresh GUID keeps
        /// one test from reading a configuration another test wrote.
        /// </summary>
        private readonly string _port = Guid.NewGuid().ToString();
        private readonly PlcSyncService _sut;

        public SynchronizationTests()
        {
            // InitializeNewNetwork creates the Network object, so it must run before PanId is set;
            // 0x1234 is the value the write checks expect in PanID.
            _networkRepository.InitializeNewNetwork();
            _networkRepository.Network.PanId = 0x1234;
            _sut = new PlcSyncService(_networkRepository,
                new NodeConfigurationService(new CoordinatorConfigurationService(_networkRepository), new EndDeviceConfigurationService(_networkRepository)),
                new NodePrototypeService(new NodeAttributeService(_networkRepository)));
        }

        /// <summary>
        /// A new instance on every read, so no test can change the settings another sees; its 19200
        /// baud differs from the 9600 read from an unwritten modem, so a read that kept the modem's
        /// values would show.
        /// </summary>
        private static PortSettings Settings => new() { BaudRate = 19200, DataBits = 7, FlowControl = Handshake.XOnXOff, ParityBit = Parity.Odd, StopBits = StopBits.Two };

        private Coordinator AddCoordinator()
        {
            // Address 0 and check time 60 are the values later asserted back from the modem; the
            // coordinator is set on the network directly rather than through an add method.
            var coordinator = new Coordinator { Id = 1, Address = 0, CheckTime = 60, Name = "Coordinator", IsBroadcasting = true, PortSettings = Settings, PreSharedKey = CoordinatorKey };
            _networkRepository.Network.Coordinator = coordinator;
            return coordinator;
        }

        [Fact]
        public void ConnectReadAndDisconnect()
        {
            Assert.True(_sut.TryConnect(_port));
            Assert.True(_sut.IsConnected);
            // Reads the connected modem's information; here it only has to succeed while
            // connected.
            _sut.SyncDeviceInformation();
            // Connecting to another port first closes the modem connected before.
            var previous = _sut.Client.ConnectedDevice;
            Assert.True(_sut.TryConnect(_port + "-other"));
            Assert.False(previous.IsConnected);

            _sut.Disconnect();

            Assert.False(_sut.IsConnected);
        }

        [Fact]
        public void CoordinatorIsWrittenToTheModem()
        {
            var coordinator = AddCoordinator();
            // Online end devices are expected in the coordinator's list in repository order: the
            // unicasting one keeps address 7, the other is written as 32769 instead of 8, and the
            // offline one with no key is left out.
            _networkRepository.AddEndDevice(new EndDevice { Id = 2, Address = 7, IsUnicasting = true, State = NodeState.Online, PreSharedKey = "0F0E", ModemInfo = new ModemInfo { SerialNumber = "A1B2" } });
            _networkRepository.AddEndDevice(new EndDevice { Id = 3, Address = 8, State = NodeState.Online, PreSharedKey = "0D", ModemInfo = new ModemInfo { SerialNumber = "C3" } });
            _networkRepository.AddEndDevice(new EndDevice { Id = 4, Address = 9, State = NodeState.Offline });
            _sut.TryConnect(_port);

            // RegisterMappedNode pairs the node with the connected modem and returns the object
            // whose MapNodeToDevice does the write.
            _sut.RegisterMappedNode(coordinator).MapNodeToDevice();

            // State is the simulated modem's record of what was written, read here without sending
            // another command.
            var modem = _sut.Client.ConnectedDevice.State;
            var portParameters = new ConnectionParameter { BaudRate = 19200, DataBits = 7, Handshake = Handshake.XOnXOff, ParityBit = Parity.Odd, StopBits = StopBits.Two };
            // AutoConfig is a record, so Assert.Equal compares every field; the coordinator too
            // gets PeerAddress 32769, the value an end device without a peer gets.
            Assert.Equal(new AutoConfig { ConnCheckTime = 60, Enable = true, PanID = 0x1234, PeerAddress = 32769, PortParameters = portParameters, Type = DeviceType.Coordinator },
                modem.Configuration);
            Assert.Equal(CoordinatorKey, Convert.ToHexString(modem.PreSharedKey));
            // Both byte arrays are turned back into hex so the expected values read as the hex
            // strings the nodes hold.
            Assert.Equal(new[] { (7, "A1B2", "0F0E"), (32769, "C3", "0D") },
                modem.CoordDevices.Select(d => ((int)d.Address, Convert.ToHexString(d.SerialNumber), Convert.ToHexString(d.PreSharedKey))));
        }

        /// <summary>
        /// PeerId 1 is the coordinator's id, so the expected peer address is its address 0; with no
        /// peer the modem gets 32769.
        /// </summary>
        [Theory]
        [InlineData(1, 0)]
        [InlineData(null, 32769)]
        public void EndDeviceIsWrittenWithItsPeerAddress(int? peerId, int peerAddress)
        {
            AddCoordinator();
            var endDevice = new EndDevice { Id = 2, Address = 5, CheckTime = 30, PeerId = peerId, PortSettings = Settings, PreSharedKey = "0A0B" };
            _networkRepository.AddEndDevice(endDevice);
            _sut.TryConnect(_port);

            _sut.RegisterMappedNode(endDevice).MapNodeToDevice();

            var modem = _sut.Client.ConnectedDevice.State;
            // ConnCheckTime 30 comes from the end device's own CheckTime, not the coordinator's
            // 60.
            Assert.Equal((peerAddress, DeviceType.EndDevice, 0x1234, 30), ((int)modem.Configuration.PeerAddress, modem.Configuration.Type, (int)modem.Configuration.PanID, (int)modem.Configuration.ConnCheckTime));
            Assert.Equal("0A0B", Convert.ToHexString(modem.PreSharedKey));
        }

        [Fact]
        public void ModemIsReadIntoAnExistingNodeAfterReconnect()
        {
            var coordinator = AddCoordinator();
            _sut.TryConnect(_port);
            _sut.RegisterMappedNode(coordinator).MapNodeToDevice();
            // Disconnecting and connecting again to the same port name reaches the same simulated
            // modem, so the coordinator's configuration is still there to read.
            _sut.Disconnect();
            // An offline node with only an id and name; the read must fill its settings, check
            // time and serial number and set it Online.
            var node = new EndDevice { Id = 2, Name = "Sensor", State = NodeState.Offline };
            _networkRepository.AddEndDevice(node);

            _sut.TryConnect(_port);
            _sut.SyncDeviceInformation();
            _sut.RegisterMappedNode(node).MapDeviceToNode();

            // strict: true also fails if the node's settings carry public members the expected
            // object lacks.
            Assert.Equivalent(Settings, node.PortSettings, strict: true);
            Assert.Equal(60, node.CheckTime);
            Assert.Equal(_sut.Client.ConnectedDevice.SerialNumber, node.ModemInfo.SerialNumber);
            Assert.Equal(NodeState.Online, node.State);
        }

        [Fact]
        public void NewEndDeviceIsCreatedFromTheModem()
        {
            AddCoordinator();
            _sut.TryConnect(_port);
            _sut.SyncDeviceInformation();

            // With only the coordinator (id 1, address 0) present, the new device gets id 2,
            // address 1 and name suffix 0.
            _sut.MapDeviceToNewEndDevice(out var endDevice);

            // Assert.Same shows the instance returned through out is the very one added to the
            // network.
            Assert.Same(endDevice, _networkRepository.Network.EndDevices.Single());
            Assert.Equal((2, "NewEndDevice0", (ushort?)1, NodeState.Online), (endDevice.Id, endDevice.Name, endDevice.Address, endDevice.State));
            // 9600 is what an unwritten modem's configuration yields; this test sets no baud rate.
            Assert.Equal(9600, endDevice.PortSettings.BaudRate);
            Assert.Equal(_sut.Client.ConnectedDevice.SerialNumber, endDevice.ModemInfo.SerialNumber);
        }

        [Fact]
        public void MappingWhileNotConnectedThrows()
        {
            _sut.TryConnect(_port);
            // After Disconnect the service still holds a modem, which now answers every command
            // with a port error.
            _sut.Disconnect();

            // The port error surfaces as ModemClientException, for a read as well as a write.
            Assert.Throws<ModemClientException>(() => _sut.RegisterMappedNode(AddCoordinator()).MapDeviceToNode());
        }

        [Fact]
        public void EmptyPortNameThrows()
        {
            // An empty name is refused with ArgumentNullException in particular, not the broader
            // ArgumentException.
            Assert.Throws<ArgumentNullException>(() => _sut.TryConnect(string.Empty));
        }

        [Fact]
        public void WritingAfterDisconnectSurfacesTheModemError()
        {
            var coordinator = AddCoordinator();
            _sut.TryConnect(_port);
            _sut.Disconnect();

            var exception = Assert.Throws<ModemClientException>(() => _sut.RegisterMappedNode(coordinator).MapNodeToDevice());

            // The message is compared word for word, so rewording it in the service breaks this
            // check.
            Assert.Equal("The client could not be auto configured.", exception.Message);
        }
    }
}
