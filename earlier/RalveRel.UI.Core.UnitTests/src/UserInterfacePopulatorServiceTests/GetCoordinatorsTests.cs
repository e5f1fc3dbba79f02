/*
 * Tests GetCoordinators on a network that holds only a coordinator. Exactly one entry must come
 * back, carrying the coordinator's modem name and SOP name.
 */
using System.Linq;
using RalveRel.UI.Core.UnitTests.Fixtures;
using RalveRel.Common.Extensions;
using Xunit;
using AutoFixture.Xunit2;

namespace RalveRel.UI.Core.UnitTests.UserInterfacePopulatorServiceTests
{
    public sealed class GetCoordinatorsTests : IClassFixture<UserInterfacePopulatorServiceFixture>
    {
        [Fact]
        public void EmptyCoordinator_ShouldReturnEmptyCollection_ModemName()
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithCoordinator()
                .GetMock();

            var sut = new UserInterfacePopulatorServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            var result = sut.GetCoordinators();

            // Single() throws unless exactly one entry comes back, so the test also pins the count
            // at one, whatever the method name says.
            Assert.Equal(Constants.COORDINATOR_MODEM, result.Single().ModemName);
        }

        [Fact]
        public void EmptyCoordinator_ShouldReturnEmptyCollection_CoordinatorInfo()
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithCoordinator()
                .GetMock();

            var sut = new UserInterfacePopulatorServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            var result = sut.GetCoordinators();

            // The same one-coordinator network must also carry COORDINATOR_SOP as the SOP name.
            Assert.Equal(Constants.COORDINATOR_SOP, result.Single().SopName);
        }
    }
}
