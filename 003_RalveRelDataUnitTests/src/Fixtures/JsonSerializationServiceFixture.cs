using AutoFixture;
using Moq;
using RalveRel.Data.NetworkRepository;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;

namespace RalveRel.Data.UnitTests.Fixtures
{
    /// <summary>
    /// Shared setup for the serialization tests. It pairs a JSON serialization service with a
    /// mocked repository that the service reads from and writes to.
    /// </summary>
    public class JsonSerializationServiceFixture
    {
        public Fixture AutoFixture { get; } = new Fixture();
        public INetworkSerializationService Sut { get; }
        /// <summary>
        /// Strict-free Moq mock, so members that are not set up return defaults instead of
        /// throwing.
        /// </summary>
        public Mock<INetworkRepository> NetworkRepository { get; } = new();

        public JsonSerializationServiceFixture()
        {
            // The repository is injected through a property rather than the constructor, so it
            // must be assigned before Serialize or Deserialize is called.
            NetworkJsonSerializationService jsonSerializationService = new NetworkJsonSerializationService() { NetworkRepository = NetworkRepository.Object };
            this.Sut = jsonSerializationService;
        }
    }
}
