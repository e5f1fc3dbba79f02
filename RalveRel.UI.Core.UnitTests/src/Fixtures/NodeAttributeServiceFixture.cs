/*
 * Builds a NodeAttributeService over a mocked network repository and inherits the AutoFixture
 * setup, so tests stub GetAllNodes on NetworkRepository and then call the service through Sut.
 */
using Moq;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Services;

namespace RalveRel.UI.Core.UnitTests.Fixtures
{
    public class NodeAttributeServiceFixture : AutoFixtureOnly
    {
        public Mock<INetworkRepository> NetworkRepository { get; }
        public INodeAttributeService    Sut               { get; }

        public NodeAttributeServiceFixture()
        {
            NetworkRepository = new Mock<INetworkRepository>();
            Sut               = new NodeAttributeService(NetworkRepository.Object);
        }
    }
}
