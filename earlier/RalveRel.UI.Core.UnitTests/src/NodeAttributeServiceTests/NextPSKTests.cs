/*
 * Tests NextPSK with the random generator pinned to one value. Each random draw then comes out the
 * same, so the generated key is fully predictable.
 */
using AutoFixture;
using AutoFixture.Xunit2;
using Moq;
using RalveRel.Common.Extensions;
using RalveRel.Enterprise.Interfaces;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.NodeAttributeServiceTests
{
    public sealed class NextPSKTests : IClassFixture<NodeAttributeServiceFixture>
    {
        [Theory]
        [AutoData]
        public void ShouldReturnDifferentPSKThanOthers(int count)
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithCoordinator(b => b.WithKey("123e4567e89b12d3a456426614174000"))
                .WithANode()
                .WithRangeOfNodes(count)
                .GetMock();

            var randomizer = new Mock<IRandomGenerator>();
            // Next(0, 16) draws from 0 to 15, one hex digit per character. Returning 2 makes every
            // character '2'.
            randomizer.Setup(r => r.Next(0, 16))
                      .Returns(2);

            var fixture = new NodeAttributeServiceFixture();
            // The factory hands back the mock's object whenever the fixture resolves
            // IRandomGenerator.
            fixture
                .AutoFixture
                .Freeze<IRandomGenerator>(fc => fc.FromFactory(() => randomizer.Object));

            var sut = fixture
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            // The expected key is 32 characters, the same length as the coordinator's key, and
            // differs from it.
            Assert.Equal("22222222222222222222222222222222", sut.NextPSK());
        }
    }
}
