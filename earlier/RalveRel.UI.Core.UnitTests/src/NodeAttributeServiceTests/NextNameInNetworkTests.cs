/*
 * Tests NextNameInNetwork. With an empty network the given base gets the replacement constant
 * appended. When numbered names exist, the call without a base must return the node base name with
 * a number above the highest in use.
 */
using AutoFixture.Xunit2;
using RalveRel.Common.Extensions;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.NodeAttributeServiceTests
{
    public sealed class NextNameInNetworkTests : IClassFixture<NodeAttributeServiceFixture>
    {
        [Theory]
        [AutoData]
        public void EmptyNetwork_ShouldReturnNameWithAppendedZero(string @base)
        {
            var sut = new NodeAttributeServiceFixture()
                .Sut;

            // The expected name is the base plus LookForLastNumberReplacement, not the base plus a
            // literal digit.
            Assert.Equal($"{@base}{RalveRel.Enterprise.Constants.LookForLastNumberReplacement}", sut.NextNameInNetwork(@base));
        }

        [Theory]
        [AutoData]
        public void ShouldReturnDifferentNameThanOthers(int count)
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithANode(b => b.WithFullName(Constants.NODE_BASE_NAME + (count + 1)))
                .WithANode(b => b.WithFullName(Constants.NODE_BASE_NAME + (count + 2)))
                .WithRangeOfNodes(count)
                .GetMock();

            var sut = new NodeAttributeServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            Assert.Equal(Constants.NODE_BASE_NAME + (count + 3), sut.NextNameInNetwork());
        }
    }
}
