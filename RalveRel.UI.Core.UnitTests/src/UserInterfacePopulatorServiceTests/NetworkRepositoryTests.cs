/*
 * Checks that UserInterfacePopulatorService hands the repository's nodes to the pages as DTOs
 * built by the program's four mapping profiles. One coordinator and one end device share a set of
 * port settings, and the test reads them back as CoordinatorInfo, EndDeviceInfo and ModemName,
 * comparing the text the pages display.
 */
using System.Linq;
using AutoMapper;
using RalveRel.Data.Services;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.MappingProfiles;
using RalveRel.UI.Core.Services;
using RenteDor.CLR.SerialProtocol;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.UserInterfacePopulatorServiceTests
{
    /// <summary>
    /// The repository's nodes as the pages list them, mapped with the profiles the program registers.
    /// </summary>
    public sealed class NetworkRepositoryTests
    {
        [Fact]
        public void NodesShouldBeMappedForThePages()
        {
            // Only these four profiles are registered, so any DTO the pages need must be covered
            // by one of them.
            var mapper = new MapperConfiguration(cfg => cfg.AddProfiles(new Profile[]
            {
                new CoordinatorEntityToCoordinatorInfoProfile(), new CoordinatorEntityToModemNameProfile(),
                new EndDeviceEntityToEndDeviceInfoProfile(), new EndDeviceEntityToModemNameProfile()
            })).CreateMapper();
            // The same mapper goes to the repository and the service, so both map with these
            // profiles.
            INetworkRepository networkRepository = new NetworkRepository(mapper);
            networkRepository.InitializeNewNetwork();
            var portSettings = new PortSettings { BaudRate = 19200, DataBits = 7, FlowControl = Handshake.RequestToSend, ParityBit = Parity.Even, StopBits = StopBits.Two };
            networkRepository.Network.Coordinator = new Coordinator
            {
                Id = 1, Address = 0, CheckTime = 30, Name = "Coordinator", PortSettings = portSettings,
                ModemInfo = new ModemInfo { SerialNumber = "0A1B" }, State = NodeState.Online
            };
            networkRepository.AddEndDevice(new EndDevice
            {
                Id = 2, Address = 5, Name = "Sensor", PeerId = 1, PortSettings = portSettings, ModemInfo = new ModemInfo { SerialNumber = "2C3D" }
            });
            var sut = new UserInterfacePopulatorService(mapper, networkRepository);

            var coordinator = sut.GetCoordinators<CoordinatorInfo>().Single();
            // The predicate chooses which end devices come back; _ => true takes all of them.
            var endDevice = sut.GetEndDevices<EndDeviceInfo>(_ => true).Single();
            var names = sut.GetCoordinators<ModemName>().Concat(sut.GetEndDevices<ModemName>(_ => true));

            // Numbers and enum values arrive as strings, e.g. CheckTime 30 as "30" and
            // Handshake.RequestToSend by its name, while State stays a NodeState.
            Assert.Equal(("Coordinator", "30", "19200", "7", "RequestToSend", "Even", "Two", "0A1B", NodeState.Online),
                (coordinator.Name, coordinator.CheckTime, coordinator.BaudRate, coordinator.DataBits, coordinator.FlowControl,
                 coordinator.Parity, coordinator.StopBits, coordinator.SerialNumber, coordinator.State));
            // EndDeviceInfo shows PeerId itself as "1", and the shared settings give the end
            // device the same baud rate and parity as the coordinator.
            Assert.Equal(("Sensor", "5", "1", "19200", "Even", "2C3D"),
                (endDevice.Name, endDevice.Address, endDevice.PeerId, endDevice.BaudRate, endDevice.Parity, endDevice.SerialNumber));
            // ModemName carries only Id and Name; the coordinator is first here only because its
            // list is concatenated first.
            Assert.Equal(new[] { (1, "Coordinator"), (2, "Sensor") }, names.Select(n => (n.Id, n.Name)));
        }
    }
}
