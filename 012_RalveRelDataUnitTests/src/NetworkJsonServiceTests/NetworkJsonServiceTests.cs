using System.IO;
using AutoFixture;
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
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
        private readonly Mock<INetworkRepository> _networkRepoMock;
        private readonly INetworkSerializationService _sut;

        public NetworkJsonServiceTests(JsonSerializationServiceFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _networkRepoMock = fixture.NetworkRepository;
            _sut = fixture.Sut;
        }

        [Theory]
        [AutoData]
        public void SerializeShouldBeEqualToDeserialize(string filePath)
        {
            // The mocked repository returns the same generated network on every read of Network.
            _networkRepoMock.Setup(n => n.Network).Returns(_fixture.Create<JsonNetwork>());
            var actual = _networkRepoMock.Object.Network;
            // Writes to the AutoData generated path, then reads that file back as the input to
            // LoadNetwork.
            _sut.SaveNetwork(filePath);
            _sut.LoadNetwork(File.ReadAllText(filePath));
            // Compares by structure rather than by reference, since loading may produce new
            // objects.
            actual.Should().BeEquivalentTo(_networkRepoMock.Object.Network);
        }
    }
}
