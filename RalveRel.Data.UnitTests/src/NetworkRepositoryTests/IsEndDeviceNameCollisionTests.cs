/*
 * Exercises IsEndDevicePropertyCollision with a predicate on Name. Each theory adds the end
 * devices from its data set, then asks whether the name collides for the given id. The
 * DifferentEndDevices and SameEndDevices data must yield false, while
 * NameCollisionEndDevicesWithCollision must yield true, so the three tests differ only in their
 * data and expected result. The network is reinitialized for each case because the repository is
 * shared.
 */
using System.Collections.Generic;
using RalveRel.Data.UnitTests.DataTheories;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class IsEndDeviceNameCollisionTests : IClassFixture<NetworkRepositoryFixture>
    {
        private readonly INetworkRepository _sut;

        public IsEndDeviceNameCollisionTests(NetworkRepositoryFixture fixture)
        {
            _sut = fixture.NetworkRepository;
        }

        [Theory]
        [ClassData(typeof(NameCollisionDifferentEndDevices))]
        public void DifferentEndDevices(
            IEnumerable<IEndDevice> endDevices, string name, int id)
        {
            // Arrange
            _sut.InitializeNewNetwork();
            foreach (var endDevice in endDevices)
                _sut.AddEndDevice(endDevice);

            // Act
            bool result = _sut.IsEndDevicePropertyCollision(
                n => n.Name == name, id);

            // Assert
            Assert.False(result);
        }

        [Theory]
        [ClassData(typeof(NameCollisionSameEndDevices))]
        public void SameEndDevices(
            IEnumerable<IEndDevice> endDevices, string name, int id)
        {
            // Arrange
            _sut.InitializeNewNetwork();
            foreach (var endDevice in endDevices)
                _sut.AddEndDevice(endDevice);

            // Act
            bool result = _sut.IsEndDevicePropertyCollision(
                n => n.Name == name, id);

            // Assert
            Assert.False(result);
        }

        [Theory]
        [ClassData(typeof(NameCollisionEndDevicesWithCollision))]
        public void WithCollision(
            IEnumerable<IEndDevice> endDevices, string name, int id)
        {
            // Arrange
            _sut.InitializeNewNetwork();
            // Devices are added one by one through AddEndDevice, so the data set must hold no null
            // entry, since AddEndDevice rejects null.
            foreach (var endDevice in endDevices)
                _sut.AddEndDevice(endDevice);

            //Act
            bool result = _sut.IsEndDevicePropertyCollision(
                n => n.Name == name, id);

            //Assert
            Assert.True(result);
        }
    }
}
