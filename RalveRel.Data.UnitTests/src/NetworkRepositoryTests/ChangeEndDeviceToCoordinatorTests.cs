/*
 * Verifies ChangeEndDeviceToCoordinator, which promotes the end device with a given Id to the
 * network's coordinator. Each test reinitializes the shared repository, adds one end device and
 * converts it. The results checked are a non-null coordinator, the device gone from EndDevices,
 * coordinator Address 0, IsBroadcasting true, and a State taken from the
 * EndDeviceToCoordinatorStates data. An Id that matches no end device makes the call throw
 * RepositoryException.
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
    public sealed class ChangeEndDeviceToCoordinatorTests : IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        private readonly Fixture _fixture;
        private readonly INetworkRepository _sut;

        public ChangeEndDeviceToCoordinatorTests(
            NetworkRepositoryWithAutoFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _sut = fixture.NetworkRepository;
        }

        [Fact]
        public void NullCoordinator()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            var endDevice = _fixture.Create<EndDevice>();
            // No coordinator is set here, so the test shows the call fills an empty coordinator
            // slot.
            _sut.AddEndDevice(endDevice);

            // Act
            _sut.ChangeEndDeviceToCoordinator(endDevice.Id);

            // Assert
            Assert.NotNull(_sut.Network.Coordinator);
        }

        [Fact]
        public void EndDeviceRemoved()
        {
            //Arrange
            _sut.InitializeNewNetwork();
            var endDevice = _fixture.Create<EndDevice>();
            _sut.AddEndDevice(endDevice);

            //Act
            _sut.ChangeEndDeviceToCoordinator(endDevice.Id);

            //Assert
            Assert.Null(_sut.Network.EndDevices.Find(node => node.Id == endDevice.Id));
        }

        [Fact]
        public void FirmAddress()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            var endDevice = _fixture.Create<EndDevice>();
            _sut.AddEndDevice(endDevice);
            
            // Act
            _sut.ChangeEndDeviceToCoordinator(endDevice.Id);

            // Assert
            Assert.Equal((ushort?)0, _sut.Network.Coordinator.Address);
        }

        [Fact]
        public void IdDoesNotExist()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            var endDevice = _fixture.Create<EndDevice>();
            _sut.AddEndDevice(endDevice);

            // Assert
            Assert.Throws<RepositoryException>(() =>
                _sut.ChangeEndDeviceToCoordinator(endDevice.Id + 1));
        }

        [Theory]
        [ClassData(typeof(DataTheories.EndDeviceToCoordinatorStates))]
        public void StateMapping(IEndDevice endDevice, NodeState expectedState)
        {
            // Arrange
            _sut.InitializeNewNetwork();
            // The theory data supplies the end device, fixing the starting State whose mapped
            // coordinator State is compared.
            _sut.AddEndDevice(endDevice);

            // Act
            _sut.ChangeEndDeviceToCoordinator(endDevice.Id);

            // Assert
            Assert.Equal(expectedState, _sut.Network.Coordinator.State);
        }

        [Fact]
        public void TrueBroadcasting()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            var endDevice = _fixture.Create<EndDevice>();
            _sut.AddEndDevice(endDevice);

            // Act
            _sut.ChangeEndDeviceToCoordinator(endDevice.Id);

            // Assert
            Assert.True(_sut.Network.Coordinator.IsBroadcasting);
        }
    }
}
