/*
 * Checks that Initialize accepts a null argument: a null end-device list still leaves EndDevices
 * non-null, and a null coordinator leaves Coordinator null. xUnit makes a new test class instance
 * per test, so each test gets its own fixture from the field initializer.
 */
using FluentAssertions;
using Moq;
using RalveRel.Data.UnitTests.DataTheories;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using System.Collections.Generic;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class InitializeNetworkTests : IClassFixture<NetworkRepositoryFixture>
    {
        private readonly NetworkRepositoryFixture NetworkRepositoryFixture = new();

        [Fact]
        public void EndDevicesNull()
        {
            //given
            var mock = new Mock<ICoordinator>();
            var sut = NetworkRepositoryFixture.NetworkRepository;

            //when
            sut.Initialize(mock.Object, null);

            //then
            sut.EndDevices.Should().NotBeNull();
        }

        [Fact]
        public void NetworkNull()
        {
            //given
            var endDevices = new List<IEndDevice>();
            var sut = NetworkRepositoryFixture.NetworkRepository;

            //when
            sut.Initialize(null, endDevices);

            //then
            sut.Coordinator.Should().BeNull();
        }
    }
}
