/*
 * Builds the shared setup for the JSON serialization tests: a NetworkJsonSerializationService
 * wired to a Moq INetworkRepository, plus an AutoFixture instance that can create the network
 * entity interfaces. Tests supply the network the service sees by setting up that mock.
 */
using AutoFixture;
using AutoFixture.Kernel;
using Moq;
using RalveRel.Data.NetworkRepository;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;

namespace RalveRel.Data.UnitTests.Fixtures
{
    public class JsonSerializationServiceFixture
    {
        public Fixture AutoFixture { get; } = new Fixture();
        /// <summary>
        /// Exposed only through INetworkSerializationService, so tests can call only what that
        /// interface offers.
        /// </summary>
        public INetworkSerializationService Sut { get; }
        /// <summary>
        /// Field initializers run before the constructor body, so this mock already exists when the
        /// constructor hands its Object to the service.
        /// </summary>
        public Mock<INetworkRepository> NetworkRepository { get; } = new();

        public JsonSerializationServiceFixture()
        {
            NetworkJsonSerializationService jsonSerializationService = new NetworkJsonSerializationService() { NetworkRepository = NetworkRepository.Object };
            this.Sut = jsonSerializationService;
            // AutoFixture cannot create interfaces, so each one the tests create is relayed to its
            // concrete type.
            AutoFixture.Customizations.Add(new TypeRelay(typeof(ICoordinator), typeof(Coordinator)));
            AutoFixture.Customizations.Add(new TypeRelay(typeof(IEndDevice), typeof(EndDevice)));
            AutoFixture.Customizations.Add(new TypeRelay(typeof(IModemInfo), typeof(ModemInfo)));
            AutoFixture.Customizations.Add(new TypeRelay(typeof(IPortSettings), typeof(PortSettings)));
        }
    }
}
