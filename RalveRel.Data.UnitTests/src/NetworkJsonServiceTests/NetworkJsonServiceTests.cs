using System.IO;
using AutoFixture;
using AutoFixture.Xunit2;
using FluentAssertions;
using Newtonsoft.Json;
using RalveRel.Data.Entities;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkJsonServiceTests
{
    /// <summary>
    /// Checks that saving a network and loading it back gives an equivalent network.
    /// </summary>
    public sealed class NetworkJsonServiceTests
        : IClassFixture<JsonSerializationServiceFixture>
    {
        private readonly Fixture _fixture;
        private readonly INetworkRepository _networkRepository;
        private readonly INetworkSerializationService _sut;

        public NetworkJsonServiceTests(JsonSerializationServiceFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _networkRepository = fixture.NetworkRepository;
            _sut = fixture.Sut;
        }

        [Theory]
        [AutoData]
        public void SerializeShouldBeEqualToDeserialize(string fileName)
        {
            // The generated network holds a coordinator and end devices, each with modem info and
            // port settings.
            var expected = _fixture.Create<JsonNetwork>();
            _networkRepository.Network = expected;
            var filePath = Path.Combine(Path.GetTempPath(), fileName);

            var coordinator = expected.Coordinator;
            _sut.SaveNetwork(filePath);
            // Saving leaves the repository's own nodes in place.
            Assert.Same(coordinator, _networkRepository.Network.Coordinator);
            _networkRepository.DeleteNetwork();
            _sut.LoadNetwork(File.ReadAllText(filePath));
            File.Delete(filePath);

            // The loaded network is a new object, compared by structure with the saved one.
            _networkRepository.Network.Should().NotBeSameAs(expected).And.BeEquivalentTo(expected);
        }

        [Fact]
        public void ContentThatIsNotJsonShouldThrow()
        {
            Assert.ThrowsAny<JsonException>(() => _sut.LoadNetwork("not a network"));
        }
    }
}
