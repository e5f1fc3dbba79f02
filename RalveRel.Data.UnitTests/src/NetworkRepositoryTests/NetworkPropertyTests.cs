using RalveRel.Data.Exceptions;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    /// <summary>
    /// Checks the Network property both after InitializeNewNetwork and before it.
    /// </summary>
    public sealed class NetworkPropertyTests : IClassFixture<NetworkRepositoryFixture>
    {
        private readonly INetworkRepository _sut;

        public NetworkPropertyTests(NetworkRepositoryFixture fixture)
        {
            _sut = fixture.NetworkRepository;
        }

        [Fact]
        public void AfterInitialization()
        {
            _sut.InitializeNewNetwork();

            Assert.NotNull(_sut.Network);
            Assert.NotNull(_sut.Network.EndDevices);
        }

        /// <summary>
        /// A repository of its own, since another test initializes the shared one; read before
        /// initialization, Network must throw RepositoryException instead of returning null.
        /// </summary>
        [Fact]
        public void GetterBeforeInitialization()
        {
            Assert.Throws<RepositoryException>(() => new NetworkRepositoryFixture().NetworkRepository.Network);
        }
    }
}
