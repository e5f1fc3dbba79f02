/*
 * Builds a NetworkRepository whose mapper knows only two entity profiles, and in a derived fixture
 * adds an AutoFixture instance. Unlike the JSON fixture, the AutoFixture here relays only
 * IModemInfo and IPortSettings, so requests for ICoordinator or IEndDevice have no relay here.
 */
using System.Collections.Generic;
using AutoFixture;
using AutoFixture.Kernel;
using AutoMapper;
using RalveRel.Data.MappingProfiles;
using RalveRel.Data.Services;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;

namespace RalveRel.Data.UnitTests.Fixtures
{
    public class NetworkRepositoryFixture
    {
        public INetworkRepository NetworkRepository { get; }

        public NetworkRepositoryFixture()
        {
            var configuration = new MapperConfiguration(
                config => config.AddProfiles(
                    new List<Profile>
                    {
                        new CoordinatorEntityToEndDeviceProfile(),
                        new EndDeviceEntityToCoordinatorProfile()
                    }
                )
            );

            var mapper = configuration.CreateMapper();
            NetworkRepository = new NetworkRepository(mapper);
        }
    }

    /// <summary>
    /// The base constructor runs first, so NetworkRepository is already built when the AutoFixture
    /// is set up, and each fixture instance gets its own repository.
    /// </summary>
    public class NetworkRepositoryWithAutoFixture : NetworkRepositoryFixture
    {
        public Fixture AutoFixture { get; }

        public NetworkRepositoryWithAutoFixture()
        {
            AutoFixture = new Fixture();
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
