/*
 * Wires a NodePrototypeService to a Moq mock of its attribute service and exposes both. Tests can
 * then script the mock before calling the service under test.
 */
using Moq;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Services;

namespace RalveRel.Enterprise.Synchronization.UnitTests.Fixtures
{
    public class NodePrototypeServiceFixture
    {
        public Mock<INodeAttributeService> NodeAttributesServiceMock { get; }
        public INodePrototypeService Sut { get; }

        public NodePrototypeServiceFixture()
        {
            NodeAttributesServiceMock = new Mock<INodeAttributeService>();
            Sut = new NodePrototypeService(NodeAttributesServiceMock.Object);
        }
    }
}
