/*
 * Wires one AutoMapper mapper, built from four mapping profiles, into both a NetworkRepository and
 * a JsonSerializationService. The service is handed the very repository instance that the fixture
 * exposes as NetworkRepository. A test can then set or read the network through that property
 * while the service holds the same repository object. The AutoFixture instance gets relays from
 * four domain interfaces to their concrete classes, so it can generate whole networks whose
 * members are typed by those interfaces.
 */
using System.Collections.Generic;
using AutoFixture;
using AutoFixture.Kernel;
using AutoMapper;
using RalveRel.Data.Entities;
using RalveRel.Data.MappingProfiles;
using RalveRel.Data.Services;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;

namespace RalveRel.Data.UnitTests.Fixtures
{
    /// <summary>
    /// Builds the serialization service against the program's repository and an AutoFixture that can
    /// create the JSON network graph.
    /// </summary>
    public class JsonSerializationServiceFixture
    {
        public Fixture AutoFixture { get; }

        public INetworkSerializationService Sut { get; }

        public INetworkRepository NetworkRepository { get; }

        public JsonSerializationServiceFixture()
        {
            var configuration = new MapperConfiguration(
                cfg => cfg.AddProfiles(
                    new List<Profile>
                    {
                        new CoordinatorToJsonCoordinatorProfile(),
                        new EndDeviceToJsonEndDeviceProfile(),
                        new ModemInfoToJsonModemInfoProfile(),
                        new PortSettingsToJsonPortSettingsProfile()
                    }
                )
            );

            var mapper = configuration.CreateMapper();
            // The repository has to exist before the service, since the service's constructor
            // takes it.
            NetworkRepository = new NetworkRepository(mapper);
            Sut = new JsonSerializationService(mapper, NetworkRepository);
            AutoFixture = new Fixture();
            // AutoFixture cannot construct an interface by itself, so each TypeRelay makes a
            // request for the interface produce the listed concrete class instead.
            AutoFixture.Customizations.Add(
                new TypeRelay(
                    typeof(ICoordinator),
                    typeof(Coordinator)
                )
            );

            AutoFixture.Customizations.Add(
                new TypeRelay(
                    typeof(IEndDevice),
                    typeof(EndDevice)
                )
            );

            AutoFixture.Customizations.Add(
                new TypeRelay(
                    typeof(IModemInfo),
                    typeof(ModemInfo)
                )
            );

            AutoFixture.Customizations.Add(
                new TypeRelay(
                    typeof(IPortSettings),
                    typeof(PortSettings)
                )
            );
        }
    }
}
