/*
 * Gives test classes one NodePrototypeService instance, exposed through its interface, plus a mock
 * of the node attribute service; xUnit builds both once per test class.
 */
using AutoFixture.Xunit2;
using Moq;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Services;

namespace RalveRel.Enterprise.Synchronization.UnitTests.Fixtures
{
    public class NodePrototypeServiceFixture
    {
        public Mock<INodeAttributeService> NodeAttributesServiceMock { get; }
            = new Mock<INodeAttributeService>();

        public INodePrototypeService Sut { get; } = new NodePrototypeService();
    }
}
