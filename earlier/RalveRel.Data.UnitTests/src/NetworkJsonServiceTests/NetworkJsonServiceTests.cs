using AutoFixture;
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Data.NetworkRepository;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.SharedKernel.ValueObjects;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkJsonServiceTests
{
    /// <summary>
    /// Checks that a network written to a file and read back matches what was written.
    /// </summary>
    public sealed class NetworkJsonServiceTests : IClassFixture<JsonSerializationServiceFixture>
    {
        /// <summary>
        /// This field is separate from the instance xUnit injects through IClassFixture, so each
        /// test instance builds its own fixture and mock.
        /// </summary>
        private readonly JsonSerializationServiceFixture JsonSerializationServiceFixture = new();

        /// <summary>
        /// Network serialization and deserialization test.
        /// </summary>
        [Theory]
        [AutoData]
        public void SerializeShouldBeEqualToDeserialize(string filePath)
        {
            // The fixture relays these interface types to concrete ones for Create to succeed.
            IEndDevice endDevice = JsonSerializationServiceFixture.AutoFixture.Create<IEndDevice>();
            List<IEndDevice> endDevices = new() { endDevice };
            ICoordinator coordinator = JsonSerializationServiceFixture.AutoFixture.Create<ICoordinator>();
            // A local mock is used instead of the fixture's, so Serialize reads this coordinator
            // and these end devices.
            Mock<INetworkRepository> networkRepository = new();
            networkRepository.Setup(p => p.Coordinator).Returns(coordinator);
            networkRepository.Setup(p => p.EndDevices).Returns(endDevices);

            NetworkJsonSerializationService jsonSerializationService = new() { NetworkRepository = networkRepository.Object };

            // The file path comes from AutoData. It is a random string, so it resolves to a file
            // in the test's working directory.
            jsonSerializationService.Serialize(filePath);
            // Deserialize writes into a second repository that keeps what it is given, so the
            // assertions below see only what was read from the file.
            Mock<INetworkRepository> loadedRepository = new();
            loadedRepository.SetupAllProperties();
            try
            {
                new NetworkJsonSerializationService() { NetworkRepository = loadedRepository.Object }.Deserialize(filePath);
            }
            finally
            {
                // The file is removed whether or not reading it back succeeds.
                File.Delete(filePath);
            }

            loadedRepository.Object.EndDevices.Should().BeEquivalentTo(endDevices);
            loadedRepository.Object.Coordinator.Should().BeEquivalentTo(coordinator);
        }
    }
}
