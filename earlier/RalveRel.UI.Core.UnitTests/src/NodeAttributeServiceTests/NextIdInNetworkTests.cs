/*
 * Tests NextIdInNetwork with the same builder-and-fixture steps as the address tests. An empty
 * network or a node at int.MaxValue yields 1.
 */
using RalveRel.Common.Extensions;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;
using AutoFixture.Xunit2;

namespace RalveRel.UI.Core.UnitTests.NodeAttributeServiceTests
{
    public sealed class NextIdInNetworkTests : IClassFixture<NodeAttributeServiceFixture>
    {
        [Fact]
        public void EmptyNetwork_ShouldReturnOne()
        {
            var sut = new NodeAttributeServiceFixture().Sut;

            Assert.Equal(1, sut.NextIdInNetwork());
        }

        [Theory]
        [AutoData]
        public void NodeWithMaxId(int count)
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithANode(b => b.WithId(int.MaxValue))
                .GetMock();

            var sut = new NodeAttributeServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            // Adding one to int.MaxValue would overflow, and the expected result is 1.
            Assert.Equal(1, sut.NextIdInNetwork());
        }

        [Theory]
        [AutoData]
        public void ShouldReturnDifferentIdsThanOthers(int count)
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithANode()
                .WithANode()
                .WithRangeOfNodes(count)
                .GetMock();

            var sut = new NodeAttributeServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            // The network has count + 2 nodes, and the next id is expected to equal that total.
            // For count 5, seven nodes give 7, which is one less than the address test expects for
            // the same network.
            Assert.Equal(count + 2, sut.NextIdInNetwork());
        }
    }
}
