/*
 * Tests that CloneCoordinatorPrototype takes its id and name from the attribute service, and that
 * the new node gets address 0 and starts Offline. xUnit creates one NodePrototypeServiceFixture
 * and shares it across every test in this class. Setups made on the mock in one test therefore
 * stay in place for the tests that run after it.
 */
using AutoFixture.Xunit2;
using Moq;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.UnitTests.Fixtures;
using System;
using Xunit;

namespace RalveRel.Enterprise.Synchronization.UnitTests.NodePrototypeServiceTests
{
    public sealed class CloneCoordinatorPrototypeTests : IClassFixture<NodePrototypeServiceFixture>
    {
        private readonly Mock<INodeAttributeService> _nodeAttributeServiceMock;
        private readonly INodePrototypeService _sut;

        public CloneCoordinatorPrototypeTests(NodePrototypeServiceFixture fixture)
        {
            _nodeAttributeServiceMock = fixture.NodeAttributesServiceMock;
            _sut = fixture.Sut;
        }

        /// <summary>
        /// AutoData supplies generated id and name values, so passing asserts show the result
        /// copies what the mock returns rather than a constant.
        /// </summary>
        [Theory]
        [AutoData]
        public void ShouldSetCorrectIdAndName(int id, string name)
        {
            // SetUp
            _nodeAttributeServiceMock
                .Setup(n => n.NextIdInNetwork())
                .Returns(id);
            // It.IsAny matches whatever name argument the service passes, so this test does not
            // pin that argument.
            _nodeAttributeServiceMock
                .Setup(n => n.NextNameInNetwork(It.IsAny<String>()))
                .Returns(name);

            // Action
            var result = _sut.CloneCoordinatorPrototype();

            // Verify
            Assert.Equal(id, result.Id);
            Assert.Equal(name, result.Name);
        }

        /// <summary>
        /// No address setup is made here; the explicit ushort? type argument makes the literal 0
        /// and Address compare as the same type.
        /// </summary>
        [Fact]
        public void ShouldHaveZeroAddress()
        {
            // Action
            var result = _sut.CloneCoordinatorPrototype();

            // Verify
            Assert.Equal<ushort?>(0, result.Address);
        }

        /// <summary>
        /// A fresh coordinator prototype starts Offline until it is mapped onto a real
        /// modem.
        /// </summary>
        [Fact]
        public void ShouldBeOffline()
        {
            // Action
            var result = _sut.CloneCoordinatorPrototype();

            // Verify
            Assert.Equal(NodeState.Offline, result.State);
        }
    }
}
