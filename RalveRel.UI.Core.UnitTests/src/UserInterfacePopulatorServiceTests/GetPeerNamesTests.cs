/*
 * Checks the list of peer names the populator service builds from the repository mock. Both tests
 * stub Network.Coordinator and Network.EndDevices on the mock shared through the class fixture,
 * then compare the output of GetPeerNames in order. Setting both properties in each test replaces
 * whatever coordinator or device list the other test left on the shared mock.
 */
using System.Collections.Generic;
using System.Linq;
using AutoFixture;
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.UserInterfacePopulatorServiceTests
{
    /// <summary>
    /// Tests for GetPeerNames: the coordinator's name comes first, as the end-device editor offers
    /// the coordinator as a peer, then the end-device names.
    /// </summary>
    public sealed class GetPeerNamesTests : IClassFixture<UserInterfacePopulatorServiceFixture>
    {
        private readonly AutoFixture.Fixture _fixture;

        private readonly Mock<SharedKernel.Interfaces.INetworkRepository> _networkRepo;
        
        private readonly IUserInterfacePopulatorService _sut;
        
        
        public GetPeerNamesTests(UserInterfacePopulatorServiceFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _networkRepo = fixture.NetworkRepoMock;
            _sut = fixture.Sut;
        }
        
        
        [Fact]
        public void EmptyEndDevices_ShouldReturnCoordinatorOnly()
        {
            _networkRepo.Setup(n => n.Network.Coordinator)
                .Returns(new Coordinator { Name = "Coordinator" });
            _networkRepo.Setup(n => n.Network.EndDevices)
                .Returns(new List<IEndDevice>());

            var collection = _sut.GetPeerNames();

            // Equal checks elements and order, so the result must be exactly the one coordinator
            // name with nothing after it.
            collection.Should()
                .Equal("Coordinator");
        }
        
        
        [Theory]
        [AutoData]
        public void CorrectPeerNames(int count)
        {
            List<IEndDevice> endDevices = new();
            foreach (EndDevice endDevice in _fixture.CreateMany<EndDevice>(count))
            {
                endDevices.Add(endDevice);
            }

            var coordinator = _fixture.Create<Coordinator>();
            _networkRepo.Setup(n => n.Network.Coordinator)
                .Returns(coordinator);
            _networkRepo.Setup(n => n.Network.EndDevices)
                .Returns(endDevices);

            var collection = _sut.GetPeerNames();

            // Prepend puts the coordinator's generated name first, followed by the device names in
            // list order; with count devices the expected sequence has count plus one entries.
            collection.Should()
                .Equal(endDevices.Select(ed=>ed.Name).Prepend(coordinator.Name));
        }
        
    }
}
