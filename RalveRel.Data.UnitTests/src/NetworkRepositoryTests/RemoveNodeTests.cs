/*
 * Verifies RemoveNode, which takes a node Id and removes the node that has it, whether coordinator
 * or end device. When an end device is removed, the test expects a peer whose PeerId points at it
 * and the coordinator, both Joined, to become Joining. An Id matching no node leaves the network
 * as it was, without the exception that ChangeEndDeviceToCoordinator throws for a missing Id.
 */
using AutoFixture;
using AutoFixture.Xunit2;
using RalveRel.Data.Exceptions;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class RemoveNodeTests : IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        private readonly Fixture _fixture;
        private readonly INetworkRepository _sut;

        public RemoveNodeTests(NetworkRepositoryWithAutoFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _sut = fixture.NetworkRepository;
        }

        [Fact]
        public void Coordinator()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            ICoordinator coordinator = _fixture.Create<Coordinator>();
            _sut.Network.Coordinator = coordinator;

            // Act
            _sut.RemoveNode(coordinator.Id);

            // Assert
            Assert.Null(_sut.Network.Coordinator);
        }

        [Fact]
        public void EndDevice()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            var endDevice = _fixture.Create<EndDevice>();
            _sut.AddEndDevice(endDevice);

            // Act
            _sut.RemoveNode(endDevice.Id);

            // Assert
            Assert.Null(_sut.Network.EndDevices.Find(node => node.Id == endDevice.Id));
        }

        [Fact]
        public void JoinedPeersBecomeJoining()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            // Both the coordinator and the peer start Joined, so the change to Joining can only
            // come from the removal.
            _sut.Network.Coordinator = _fixture.Build<Coordinator>().With(c => c.State, NodeState.Joined).Create();
            var endDevice = _fixture.Create<EndDevice>();
            var peer = _fixture.Build<EndDevice>()
                .With(ed => ed.PeerId, endDevice.Id)
                .With(ed => ed.State, NodeState.Joined)
                .Create();
            _sut.AddEndDevice(endDevice);
            _sut.AddEndDevice(peer);

            // Act
            _sut.RemoveNode(endDevice.Id);

            // Assert
            Assert.Equal((NodeState.Joining, NodeState.Joining), (peer.State, _sut.Network.Coordinator.State));
        }

        [Theory, AutoData]
        public void IdDoesNotExist(int id)
        {
            // Arrange
            _sut.InitializeNewNetwork();
            _sut.Network.Coordinator = _fixture.Create<Coordinator>();
            // No end devices were added, so this count is 0 and must stay 0; the call itself must
            // not throw.
            var endDevicesCountBeforeOperation = _sut.Network.EndDevices.Count;

            // Act
            _sut.RemoveNode(id);

            // Assert
            var isCoordinatorNull = _sut.Network.Coordinator != null;
            var areEndDevicesUnchanged =
                endDevicesCountBeforeOperation == _sut.Network.EndDevices.Count;
            Assert.True(isCoordinatorNull && areEndDevicesUnchanged);
        }
    }
}
