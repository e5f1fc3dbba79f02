/*
 * Builds a UserInterfacePopulatorService for tests with a real AutoMapper mapper and a mocked
 * network repository, inheriting the shared AutoFixture setup. Tests stub the repository through
 * NetworkRepoMock and exercise the service through Sut, so mapping behaviour comes from the actual
 * profiles rather than from a mock.
 */
using System.Collections.Generic;
using AutoMapper;
using Moq;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.MappingProfiles;
using RalveRel.UI.Core.Services;

namespace RalveRel.UI.Core.UnitTests.Fixtures
{
    public class UserInterfacePopulatorServiceFixture : AutoFixtureOnly
    {
        public Mock<INetworkRepository>         NetworkRepoMock { get; }
        public IUserInterfacePopulatorService Sut             { get; }

        public UserInterfacePopulatorServiceFixture()
        {
            var mappingProfiles = new List<Profile>
            {
                new CoordinatorEntityToCoordinatorInfoProfile(),
                new CoordinatorEntityToModemNameProfile(),
                new EndDeviceEntityToEndDeviceInfoProfile(),
                new EndDeviceEntityToModemNameProfile()
            };
            // Only these four profiles are registered, so the service can map only the types they
            // cover.
            var config     = new MapperConfiguration(cfg => cfg.AddProfiles(mappingProfiles));
            var mapper = config.CreateMapper();

            NetworkRepoMock = new Mock<INetworkRepository>();
            Sut           = new UserInterfacePopulatorService(mapper, NetworkRepoMock.Object);
        }
    }
}
