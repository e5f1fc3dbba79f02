/*
 * Checks the array GetAllNodes returns: null or empty for a new repository, one entry for a
 * coordinator alone, one per end device, and all end devices plus one when a coordinator is also
 * set. End devices are added through AddEndDevice with distinct addresses taken from the loop
 * index.
 */
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class GetAllNodesTests : IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        [Fact]
        public void AfterInitialization()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();

            //when
            var values = networkRepositoryWithAutoFixture.NetworkRepository.GetAllNodes();

            //then
            values.Should().BeNullOrEmpty();
        }

        [Theory]
        [AutoData]
        public void BothTypes(int endDevicesCount)
        {
            //given
            if (endDevicesCount < 0)
                return;

            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            // With this coordinator set, adding 4 end devices must give an array of length 5.
            networkRepositoryWithAutoFixture.NetworkRepository.Coordinator = new Mock<ICoordinator>().Object;

            // Addresses run from 0 to count minus one, which keeps each added device distinct.
            for (ushort i = 0; i < endDevicesCount; i++)
            {
                var mock = new Mock<IEndDevice>();
                mock.Setup(p => p.Address).Returns(i);

                networkRepositoryWithAutoFixture.NetworkRepository.AddEndDevice(mock.Object);
            }

            //when
            var values = networkRepositoryWithAutoFixture.NetworkRepository.GetAllNodes();

            //then
            values.Length.Should().Be(endDevicesCount + 1);
        }

        [Fact]
        public void OnlyCoordinator()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            networkRepositoryWithAutoFixture.NetworkRepository.Coordinator = new Mock<ICoordinator>().Object;

            //when
            var values = networkRepositoryWithAutoFixture.NetworkRepository.GetAllNodes();

            //then
            values.Length.Should().Be(1);
        }

        [Theory]
        [AutoData]
        public void OnlyEndDevices(int endDevicesCount)
        {
            //given
            if (endDevicesCount <= 0)
                return;

            // The guard above skips zero as well as negative counts, so every run that reaches
            // here adds at least one end device.
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();

            for (ushort i = 0; i < endDevicesCount; i++)
            {
                var mock = new Mock<IEndDevice>();
                mock.Setup(p => p.Address).Returns(i);

                networkRepositoryWithAutoFixture.NetworkRepository.AddEndDevice(mock.Object);
            }

            //when
            var values = networkRepositoryWithAutoFixture.NetworkRepository.GetAllNodes();

            //then
            values.Length.Should().Be(endDevicesCount);
        }
    }
}
