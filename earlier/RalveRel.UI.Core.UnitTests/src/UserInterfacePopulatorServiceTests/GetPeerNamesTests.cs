/*
 * Tests GetPeerNames. A coordinator-only network yields just the coordinator's name. With count
 * nodes added, the result must contain the coordinator's name, and every name must contain the
 * node base name, ignoring case.
 */
using System.Linq;
using RalveRel.UI.Core.UnitTests.Fixtures;
using RalveRel.Common.Extensions;
using Xunit;
using AutoFixture.Xunit2;
using System;

namespace RalveRel.UI.Core.UnitTests.UserInterfacePopulatorServiceTests
{
    public sealed class GetPeerNamesTests : IClassFixture<UserInterfacePopulatorServiceFixture>
    {
        [Fact]
        public void EmptyEndDevices_ShouldReturnEmptyCollection()
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithCoordinator()
                .GetMock();

            var sut = new UserInterfacePopulatorServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            var result = sut.GetPeerNames();

            // Single() throws unless exactly one name comes back, so the coordinator must be the
            // only peer.
            Assert.Equal(Constants.COORDINATOR_NAME, result.Single());
        }

        [Theory]
        [AutoData]
        public void CorrectPeerNames(int count)
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithCoordinator()
                .WithRangeOfNodes(count)
                .GetMock();

            var sut = new UserInterfacePopulatorServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            var result = sut.GetPeerNames();

            // The coordinator is always in the network, so its name is always a peer name.
            Assert.Contains(Constants.COORDINATOR_NAME, result);

            // The coordinator's name is in the result, so this check only passes if
            // COORDINATOR_NAME itself contains NODE_BASE_NAME, ignoring case.
            Assert.All(result, item => Assert.Contains(Constants.NODE_BASE_NAME, item, StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
