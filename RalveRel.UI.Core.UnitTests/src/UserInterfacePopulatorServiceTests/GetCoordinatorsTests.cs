/*
 * Checks that the interface populator service yields no coordinator entries when the network has
 * no coordinator. Both tests stub Network.Coordinator on the shared repository mock to return null
 * and call the generic GetCoordinators, once projecting to CoordinatorInfo and once to ModemName,
 * so each output type is checked against the missing coordinator.
 */
using System.Collections.Generic;
using FluentAssertions;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.UnitTests.Fixtures;

using Moq;

using Xunit;

namespace RalveRel.UI.Core.UnitTests.UserInterfacePopulatorServiceTests
{
    public sealed class GetCoordinatorsTests : IClassFixture<UserInterfacePopulatorServiceFixture>
    {
        private readonly AutoFixture.Fixture _fixture;

        private readonly Mock<SharedKernel.Interfaces.INetworkRepository> _networkRepo;
        
        private readonly IUserInterfacePopulatorService _sut;


        public GetCoordinatorsTests(UserInterfacePopulatorServiceFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _networkRepo = fixture.NetworkRepoMock;
            _sut = fixture.Sut;
        }


        [Fact]
        public void EmptyCoordinator_ShouldReturnEmptyCollection_CoordinatorInfo()
        {
            // A typed local is used because a bare null literal would not pick a single Returns
            // overload. Moq builds the intermediate Network mock on its own for the chained setup.
            Coordinator coordinator = null;
            _networkRepo.Setup(n => n.Network.Coordinator)
                .Returns(coordinator);

            IEnumerable<CoordinatorInfo> collection = _sut.GetCoordinators<CoordinatorInfo>();

            collection.Should()
                .BeEmpty();
        }

        [Fact]
        public void EmptyCoordinator_ShouldReturnEmptyCollection_ModemName()
        {
            Coordinator coordinator = null;
            _networkRepo.Setup(n => n.Network.Coordinator)
                .Returns(coordinator);

            IEnumerable<ModemName> collection = _sut.GetCoordinators<ModemName>();

            collection.Should()
                .BeEmpty();
        }
    }
}
