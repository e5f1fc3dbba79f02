/*
 * Tests CoordinatorDragDrop.Execute against a mocked repository and attribute service. A
 * non-ModemName argument must raise ArgumentException, and a ModemName with unset properties must
 * raise NullReferenceException. Two scenarios use a fixture-generated coordinator whose Id and
 * Name match the ModemName. One expects the coordinator among the end devices with the next
 * network address, and the other expects it renamed when the repository reports a name collision.
 * Mock setups stand in for the repository's effects, so each test arranges them, calls Execute,
 * then inspects the network model.
 */
using AutoFixture;
using AutoMapper;
using FluentAssertions;
using Moq;
using RalveRel.Enterprise.Interfaces;
using RalveRel.UI.Commands.DragDrop;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.Models;
using RalveRel.UI.UnitTests.Fixtures;
using RalveRel.SharedKernel.Interfaces;
using System;
using System.Collections.Generic;
using Xunit;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.UI.UnitTests.CoordinatorDragDropTests
{
    /// <summary>
    /// The fixture's mocks are shared across these tests, so each test resets their setups first.
    /// </summary>
    public class ExecuteTests : IClassFixture<DragDropFixture>
    {
        private readonly Fixture _fixture;
        private readonly IMapper _mapper;
        private readonly Mock<INetworkRepository> _networkRepoMock;
        private readonly Mock<INodeAttributeService> _nodeAttributeServiceMock;
        private readonly CoordinatorDragDrop _sut;

        public ExecuteTests(DragDropFixture fixture)
        {
            (_fixture, _mapper, _networkRepoMock, _nodeAttributeServiceMock) = 
                (fixture.AutoFixture, fixture.Mapper, fixture.NetworkRepoMock, fixture.NodeAttributeServiceMock);
            _networkRepoMock.Reset();
            _nodeAttributeServiceMock.Reset();

            // xUnit runs the constructor once per test, so each test gets a new
            // CoordinatorDragDrop built over the freshly reset mocks.
            _sut = new CoordinatorDragDrop(_networkRepoMock.Object, _nodeAttributeServiceMock.Object);
        }

        [Fact]
        public void InvalidArgument_ShouldThrowArgumentException()
        {
            // An int is not a ModemName, so Execute must reject it.
            Action action = () => _sut.Execute(1);
            action.Should().Throw<ArgumentException>();
        }

        [Fact]
        public void EmptyModemName_ShouldThrowNullRefException()
        {
            var modem = new ModemName();
            Action action = () => _sut.Execute(modem);
            action.Should().Throw<NullReferenceException>();
        }

        [Fact]
        public void NullNetworkCoordinator_ShouldAddToNetwork()
        {
            ICoordinator coordinator = _fixture.Create<Coordinator>();
            var network = new NetworkModel { Coordinator = coordinator, EndDevices = new List<IEndDevice>() };

            _networkRepoMock.Setup(r => r.Network).Returns(network);
            // The callback plays the repository's part: it maps the coordinator to an EndDevice
            // through the fixture's AutoMapper profile and clears the coordinator, giving the
            // later assertion a device to find.
            _networkRepoMock.Setup(r => r.ChangeCoordinatorToEndDevice())
                .Callback(() =>
                {
                    network.EndDevices.Add(_mapper.Map<EndDevice>(coordinator));
                    network.Coordinator = null;
                });
            // The assertion expects Execute to copy this address onto the moved device.
            _nodeAttributeServiceMock.Setup(s => s.NextAddressInNetwork()).Returns(42);

            _sut.Execute(new ModemName { Id = coordinator.Id, Name = coordinator.Name });
            network.EndDevices.Should().Contain(endDevice => endDevice.Id == coordinator.Id && endDevice.Address == 42);
        }

        [Fact]
        public void NetworkCoordinatorNotNull_ShouldNotAddToNetwork()
        {
            ICoordinator coordinator = _fixture.Create<Coordinator>();
            var network = new NetworkModel { Coordinator = coordinator, EndDevices = new List<IEndDevice> { _fixture.Create<EndDevice>() } };
            var modem = new ModemName { Id = coordinator.Id, Name = coordinator.Name };

            // An end device already holds the coordinator's name, so the coordinator is renamed
            // before it joins the end devices.
            _networkRepoMock.Setup(r => r.Network).Returns(network);
            // Reporting a collision for any predicate on this coordinator's Id sends Execute down
            // the renaming path.
            _networkRepoMock.Setup(r => r.IsEndDevicePropertyCollision(It.IsAny<Predicate<IEndDevice>>(), coordinator.Id)).Returns(true);
            _nodeAttributeServiceMock.Setup(s => s.NextNameInNetwork("NewEndDevice")).Returns("NewEndDevice3");

            _sut.Execute(modem);
            (modem.Name, coordinator.Name).Should().Be(("NewEndDevice3", "NewEndDevice3"));
        }
    }
}
