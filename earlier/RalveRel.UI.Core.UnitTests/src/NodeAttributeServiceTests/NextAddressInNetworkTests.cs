/*
 * Tests NextAddressInNetwork on networks built with the Utils mock builder. The builder result is
 * passed to a fresh fixture through SetupNetworkRepositoryWith before Sut is read. An empty
 * network and a node at int.MaxValue both yield 1.
 */
using AutoFixture.Xunit2;
using RalveRel.Common.Extensions;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.NodeAttributeServiceTests
{
    public sealed class NextAddressInNetworkTests : IClassFixture<NodeAttributeServiceFixture>
    {
        [Fact]
        public void EmptyNetwork_ShouldReturnOne()
        {
            // No repository setup is made here, so the service sees the fixture's default, empty
            // network.
            var sut = new NodeAttributeServiceFixture().Sut;

            Assert.Equal(1, sut.NextAddressInNetwork());
        }

        [Theory]
        [AutoData]
        public void NodeWithMaxIntAddress(int count)
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithANode(b => b.WithShortAddress(int.MaxValue))
                .GetMock();

            var sut = new NodeAttributeServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            // Adding one to int.MaxValue would overflow in int arithmetic, and the test expects
            // the service to fall back to 1 instead.
            Assert.Equal(1, sut.NextAddressInNetwork());
        }

        [Theory]
        [AutoData]
        public void ShouldReturnDifferentAddressThanOthers(int count)
        {
            // Two nodes plus count more take addresses up to count + 2, so the next free address
            // is one above that total.
            var networkMock = Utils
                .CreateNetworkMock()
                .WithANode()
                .WithANode()
                .WithRangeOfNodes(count)
                .GetMock();

            var sut = new NodeAttributeServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            Assert.Equal(count + 3, sut.NextAddressInNetwork());
        }
    }
}
