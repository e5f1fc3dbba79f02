/*
 * Tests that CloneEndDevicePrototype takes its id, name and address from the attribute service and
 * starts the node Offline. As with the coordinator tests, one fixture instance and its mock are
 * shared across this class. A setup made in one test therefore remains for the tests run after it.
 */
using AutoFixture.Xunit2;
using Moq;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.Enterprise.Synchronization.UnitTests.NodePrototypeServiceTests
{
    public sealed class CloneEndDevicePrototypeTests : IClassFixture<NodePrototypeServiceFixture>
    {
        private readonly Mock<INodeAttributeService> _nodeAttributeServiceMock;
        private readonly INodePrototypeService _sut;

        public CloneEndDevicePrototypeTests(NodePrototypeServiceFixture fixture)
        {
            _nodeAttributeServiceMock = fixture.NodeAttributesServiceMock;
            _sut = fixture.Sut;
        }

        /// <summary>
        /// Generated id and name values show the result copies the mock's values rather than
        /// constants.
        /// </summary>
        [Theory]
        [AutoData]
        public void ShouldSetCorrectIdAndName(int id, string name)
        {
            // SetUp
            _nodeAttributeServiceMock
                .Setup(n => n.NextIdInNetwork())
                .Returns(id);
            // Any name argument matches, so the returned name is checked without constraining what
            // the service passes in.
            _nodeAttributeServiceMock
                .Setup(n => n.NextNameInNetwork(It.IsAny<string>()))
                .Returns(name);

            // Action
            var result = _sut.CloneEndDevicePrototype();

            // Verify
            Assert.Equal(id, result.Id);
            Assert.Equal(name, result.Name);
        }

        /// <summary>
        /// AutoData picks a generated ushort, which the mock returns as the next network address.
        /// The ushort? type argument makes the assertion compare both sides as the same type.
        /// </summary>
        [Theory]
        [AutoData]
        public void ShouldSetCorrectAddress(ushort address)
        {
            // SetUp
            _nodeAttributeServiceMock
                .Setup(n => n.NextAddressInNetwork())
                .Returns(address);

            // Action
            var result = _sut.CloneEndDevicePrototype();

            // Verify
            Assert.Equal<ushort?>(address, result.Address);
        }

        /// <summary>
        /// A fresh end-device prototype also starts Offline until it is mapped.
        /// </summary>
        [Fact]
        public void ShouldBeOffline()
        {
            // Action
            var result = _sut.CloneEndDevicePrototype();

            // Verify
            Assert.Equal(NodeState.Offline, result.State);
        }
    }
}
