/*
 * Fixture for node attribute service tests. The constructor freezes the service into Sut.
 * NetworkRepository exposes the repository mock so a test can arrange network contents before
 * calling the service.
 */
using AutoFixture;
using Moq;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.UnitTests.Fixtures;

namespace RalveRel.UI.Core.UnitTests.Fixtures
{
    public partial class NodeAttributeServiceFixture : AutoFixtureOnly
    {
        public Mock<INetworkRepository> NetworkRepository => _networkRepository;
        public INodeAttributeService Sut { get; }

        public NodeAttributeServiceFixture()
        {
            // Freezing makes the fixture return this one instance for every later request of the
            // interface.
            Sut = _autoFixture.Freeze<INodeAttributeService>();
        }
    }
}
