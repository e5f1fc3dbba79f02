using AutoFixture;
using AutoMapper;
using FluentAssertions;
using Moq;
using RalveRel.Enterprise.Interfaces;
using RalveRel.UI.Commands.DragDrop;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.UnitTests.Fixtures;
using RalveRel.SharedKernel.Interfaces;
using System;
using Xunit;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.UI.UnitTests.CoordinatorDragDropTests
{
    /// <summary>
    /// The fixture's mocks are shared across these tests, so setups made in one test can still be
    /// present in another.
    /// </summary>
    public class ExecuteTests : IClassFixture<DragDropFixture>
    {
        private readonly Fixture _fixture;
        private readonly IMapper _mapper;
        private readonly Mock<INetworkRepository> _networkRepoMock;
        private readonly Mock<INodeAttributeService> _nodeAttribtueServiceMock;
        private readonly CoordinatorDragDrop _sut;

        public ExecuteTests(DragDropFixture fixture)
        {
            (_fixture, _mapper, _networkRepoMock, _nodeAttribtueServiceMock) = 
                (fixture.AutoFixture, fixture.Mapper, fixture.NetworkRepoMock, fixture.NodeAttributeServiceMock);

            _sut = new CoordinatorDragDrop(_networkRepoMock.Object, _nodeAttribtueServiceMock.Object);
        }

        [Fact]
        public void InvalidArgument_ShouldThrowArgumentException()
        {
            // A plain integer is not a coordinator and must be rejected as an argument.
            Action action = () => _sut.Execute(1);
            action.Should().Throw<ArgumentException>();
        }

        [Fact]
        public void NullPastModem_ShouldThrowNullRefExcepion()
        {
            var modem = new ModemName();
            Action action = () => _sut.Execute(modem);
            action.Should().Throw<NullReferenceException>();
        }

        [Fact]
        public void NullNetworkCoordinator_ShouldAddToNetwork()
        {
            ICoordinator coordinator = _fixture.Create<Coordinator>();
            EndDevice? device = null;

            // With no current network coordinator, the command is expected to take the path that
            // calls the repository's end-device-to-coordinator method.
            _networkRepoMock.Setup(r => r.Network.Coordinator).Returns(device);
            // The callback mimics the repository by mapping the dropped coordinator to an end
            // device and appending it, so the assertion sees the effect of the call.
            _networkRepoMock.Setup(r => r.EndDeviceToCoordinator(device, coordinator))
                .Callback(() =>
                {
                    EndDevice endDevice = _mapper.Map<EndDevice>(coordinator);
                    _networkRepoMock.Object.Network.EndDevices.Add(endDevice);
                });

            _sut.Execute(coordinator);
            _networkRepoMock.Object.Network.EndDevices.Should().Contain(endDevice => endDevice.Id == coordinator.Id);
        }

        [Fact]
        public void NetworkCoordinatorNotNull_ShouldNotAddToNetwork()
        {
            ICoordinator coordinator = _fixture.Create<Coordinator>();
            EndDevice? device = _fixture.Create<EndDevice>();

            // With a current coordinator set, the command is expected to call the
            // coordinator-to-end-device method.
            _networkRepoMock.Setup(r => r.Network.Coordinator).Returns(device);
            _networkRepoMock.Setup(r => r.CoordinatorToEndDevice(coordinator))
                .Callback(() =>
                {
                    EndDevice endDevice = _mapper.Map<EndDevice>(coordinator);
                    _networkRepoMock.Object.Network.EndDevices.Add(endDevice);
                });

            _sut.Execute(coordinator);
            // A count of zero shows the set-up callback never ran.
            _networkRepoMock.Object.Network.EndDevices.Count.Should().Be(0);
        }
    }
}
