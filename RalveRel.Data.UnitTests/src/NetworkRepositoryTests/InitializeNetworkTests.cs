/*
 * Checks that InitializeNewNetwork leaves both Network and its EndDevices list non-null, using the
 * plain repository fixture since these tests need no generated entities.
 */
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class InitializeNetworkTests : IClassFixture<NetworkRepositoryFixture>
    {
        private readonly INetworkRepository _sut;

        public InitializeNetworkTests(NetworkRepositoryFixture fixture)
        {
            _sut = fixture.NetworkRepository;
        }

        [Fact]
        public void EndDevicesNull()
        {
            _sut.InitializeNewNetwork();

            // A non-null list lets callers add or count end devices right after initialization
            // without a null check.
            Assert.NotNull(_sut.Network.EndDevices);
        }

        [Fact]
        public void NetworkNull()
        {
            _sut.InitializeNewNetwork();

            Assert.NotNull(_sut.Network);
        }
    }
}
