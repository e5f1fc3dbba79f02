/*
 * Checks how the node attribute service picks the next unused node id, the same checks as for
 * addresses but over int ids. Each test stubs GetAllNodes on the repository mock held by the
 * shared class fixture, then calls NextIdInNetwork. Because xUnit hands the same fixture instance
 * to every test in the class, each test installs its own GetAllNodes setup first so results do not
 * depend on test order.
 */
using System.Collections.Generic;
using AutoFixture;
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.NodeAttributeServiceTests
{
    public sealed class NextIdInNetworkTests : IClassFixture<NodeAttributeServiceFixture>
    {

        private readonly AutoFixture.Fixture _fixture;
        private readonly Mock<SharedKernel.Interfaces.INetworkRepository> _networkRepoMock;
        private readonly INodeAttributeService _sut;
        
        public NextIdInNetworkTests(NodeAttributeServiceFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _networkRepoMock = fixture.NetworkRepository;
            _sut = fixture.Sut;
        }
        
        
        [Fact]
        public void EmptyNetwork_ShouldReturnOne()
        {
            // An empty node list must yield 1 as the first id.
            _networkRepoMock.Setup(n => n.GetAllNodes())
                .Returns(new List<INode>());

            var id = _sut.NextIdInNetwork();

            id.Should()
                .Be(1);
        }
        
        [Theory]
        [AutoData]
        public void NodeWithMaxId(int count)
        {
            List<INode> nodes = new();
            foreach (EndDevice node in _fixture.CreateMany<EndDevice>(count))
            {
                nodes.Add(node);
            }

            // One generated node is forced to int.MaxValue; the expected int.MaxValue - 1 means
            // the service must not add one past the largest int, which would overflow, but take
            // the id just below.
            nodes[0].Id = int.MaxValue;

            _networkRepoMock.Setup(n => n.GetAllNodes())
                .Returns(nodes);

            var id = _sut.NextIdInNetwork();
           
            id.Should()
                .Be(int.MaxValue - 1);
        }
        
        
        [Theory]
        [AutoData]
        public void ShouldReturnDifferentIdsThanOthers(int count)
        {
            List <INode> nodes = new();
            foreach (EndDevice node in _fixture.CreateMany<EndDevice>(count))
            {
                nodes.Add(node);
            }
            
            _networkRepoMock.Setup(n => n.GetAllNodes())
                .Returns(nodes);

            var result = _sut.NextIdInNetwork();

            // Find gives null only if no generated node already carries the returned id.
            Assert.Null(nodes.Find(n => n.Id == result));
            
        }
    }
}
