/*
 * Verifies ChangeCoordinatorToEndDevice on a freshly initialized network that holds a coordinator:
 * the call clears Network.Coordinator and adds one end device, which the tests read as the last
 * entry of EndDevices. That entry must not be unicasting. Its State must match the expected value
 * for each coordinator supplied by the CoordinatorToEndDeviceStates theory data. Every test
 * reinitializes because the repository is shared by all tests in the class.
 */
using System.Linq;
using AutoFixture;
using AutoFixture.Xunit2;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class ChangeCoordinatorToEndDeviceTests : IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        private readonly Fixture _fixture;
        private readonly INetworkRepository _sut;

        public ChangeCoordinatorToEndDeviceTests(
            NetworkRepositoryWithAutoFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _sut = fixture.NetworkRepository;
        }

        [Fact]
        public void AddedEndDevice()
        {
            // Arrange
            _sut.InitializeNewNetwork();

            _sut.Network.Coordinator = _fixture.Create<Coordinator>();
            // This is read after the coordinator is set, so the comparison isolates the one device
            // the conversion adds; on a fresh network it is 0 and the expected count becomes 1.
            var oldEndDevicesNumber = _sut.Network.EndDevices.Count;

            // Act
            _sut.ChangeCoordinatorToEndDevice();

            // Assert
            var newEndDevicesNumber = _sut.Network.EndDevices.Count;
            Assert.Equal(oldEndDevicesNumber + 1, newEndDevicesNumber);
        }

        [Fact]
        public void CoordinatorRemoved()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            _sut.Network.Coordinator = _fixture.Create<Coordinator>();

            // Act
            _sut.ChangeCoordinatorToEndDevice();

            // Assert
            Assert.Null(_sut.Network.Coordinator);
        }

        [Fact]
        public void FalseUnicasting()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            _sut.Network.Coordinator = _fixture.Create<Coordinator>();

            // Act
            _sut.ChangeCoordinatorToEndDevice();

            // Assert
            Assert.False(_sut.Network.EndDevices.Last().IsUnicasting);
        }

        [Theory]
        [ClassData(typeof(DataTheories.CoordinatorToEndDeviceStates))]
        public void StateMapping(ICoordinator coordinator, NodeState expectedState)
        {
            // Arrange
            _sut.InitializeNewNetwork();
            // The theory supplies the coordinator itself rather than an AutoFixture one, so each
            // case fixes the starting state whose mapping is checked.
            _sut.Network.Coordinator = coordinator;

            // Act
            _sut.ChangeCoordinatorToEndDevice();

            // Assert
            Assert.Equal(expectedState, _sut.Network.EndDevices.Last().State);
        }
    }
}
