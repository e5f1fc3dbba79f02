/*
 * Checks that GetAllNodes returns the coordinator and the end devices together as one List<INode>.
 * The list is empty after InitializeNewNetwork, holds one item with only a coordinator, n items
 * with only n end devices, and n + 1 when both are present. Each test reinitializes the repository
 * that xUnit shares across the class, so nodes from earlier tests do not leak into the counts.
 */
using System;
using System.Collections.Generic;
using AutoFixture;
using AutoFixture.Xunit2;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class GetAllNodesTests: IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        private readonly Fixture _fixture;
        private readonly INetworkRepository _sut;

        public GetAllNodesTests(NetworkRepositoryWithAutoFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _sut = fixture.NetworkRepository;
        }

        [Fact]
        public void AfterInitialization()
        {
            // Arrange
            _sut.InitializeNewNetwork();

            // Act
            var nodes = _sut.GetAllNodes();

            // Assert
            Assert.Empty(nodes);
        }

        [Theory, AutoData]
        public void BothTypes(int endDevicesCount)
        {
            // Arrange
            _sut.InitializeNewNetwork();
            AddGivenAmountOfEndDevices(endDevicesCount);
            _sut.Network.Coordinator = _fixture.Create<Coordinator>();

            // Act
            var count = _sut.GetAllNodes().Count;

            // Assert
            Assert.Equal(endDevicesCount + 1, count);
        }

        [Fact]
        public void OnlyCoordinator()
        {
            // Arrange
            _sut.InitializeNewNetwork();
            _sut.Network.Coordinator = _fixture.Create<Coordinator>();

            // Act
            List<INode> nodes = _sut.GetAllNodes();

            // Assert
            Assert.Single(nodes);
        }

        [Theory, AutoData]
        public void OnlyEndDevices(int endDevicesCount)
        {
            // Arrange
            _sut.InitializeNewNetwork();
            AddGivenAmountOfEndDevices(endDevicesCount);

            // Act
            var count = _sut.GetAllNodes().Count;

            // Assert
            Assert.Equal(endDevicesCount, count);
        }

        /// <summary>
        /// Generates count end devices with AutoFixture and adds each one through AddEndDevice, so
        /// the nodes arrive by the repository's own add path.
        /// </summary>
        private void AddGivenAmountOfEndDevices(int count)
        {
            foreach (var endDevice in _fixture.CreateMany<EndDevice>(count))
                _sut.AddEndDevice(endDevice);
        }
    }
}
