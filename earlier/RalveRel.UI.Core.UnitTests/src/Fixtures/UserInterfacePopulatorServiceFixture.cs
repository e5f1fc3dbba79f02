/*
 * Fixture for user interface populator service tests. The constructor freezes the service into
 * Sut. NetworkRepoMock exposes the repository mock that tests fill with a built network before
 * querying.
 */
using AutoFixture;
using Moq;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.UnitTests.Fixtures;

namespace RalveRel.UI.Core.UnitTests.Fixtures
{
    public partial class UserInterfacePopulatorServiceFixture : AutoFixtureOnly
    {
        public Mock<INetworkRepository> NetworkRepoMock => _networkRepository;
        public IUserInterfacePopulatorService Sut { get; }

        public UserInterfacePopulatorServiceFixture()
        {
            // Freezing makes the fixture return this one instance for every later request of the
            // interface.
            Sut = _autoFixture.Freeze<IUserInterfacePopulatorService>();
        }
    }
}
