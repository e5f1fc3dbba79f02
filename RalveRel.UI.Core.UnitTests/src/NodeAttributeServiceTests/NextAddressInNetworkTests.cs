/*
 * Checks how the node attribute service picks the next free node address from the nodes the
 * network repository returns. Each test sets up GetAllNodes on the repository mock, calls
 * NextAddressInNetwork and checks the result. The mock and service come from a class fixture that
 * xUnit shares across every test in this class, so each test replaces the GetAllNodes setup before
 * calling the service instead of relying on an earlier one.
 */
using System.Collections.Generic;
using AutoFixture;
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.NodeAttributeServiceTests
{
    public sealed class NextAddressInNetworkTests : IClassFixture<NodeAttributeServiceFixture>
    {
        private readonly AutoFixture.Fixture _fixture;
        private readonly Mock<SharedKernel.Interfaces.INetworkRepository> _networkRepoMock;
        private readonly INodeAttributeService _sut;


        public NextAddressInNetworkTests(NodeAttributeServiceFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _networkRepoMock = fixture.NetworkRepository;
            _sut = fixture.Sut;
        }


        [Fact]
        public void EmptyNetwork_ShouldReturnOne()
        {
            // With no nodes at all, the first address handed out must be 1, not 0.
            _networkRepoMock.Setup(n => n.GetAllNodes())
                .Returns(new List<INode>());

            var address = _sut.NextAddressInNetwork();

            address.Should()
                .Be(1);
        }

        [Theory]
        [AutoData]
        public void NodeWithMaxIntAddress(int count)
        {
            List <INode> nodes = new();
            // Generated end devices are copied into a list typed as INode so it matches the return
            // type of GetAllNodes.
            foreach (EndDevice node in _fixture.CreateMany<EndDevice>(count))
            {
                nodes.Add(node);
            }

            // Indexing the first node needs count to be at least one. 65535 is the top of the
            // ushort range, so the expected 65534 means the service must take the address just
            // below instead of going past the range.
            nodes[0].Address = ushort.MaxValue;

            _networkRepoMock.Setup(n => n.GetAllNodes())
                .Returns(nodes);

            var address = _sut.NextAddressInNetwork();
           
            address.Should()
                .Be(65534);
        }

        [Theory]
        [AutoData]
        public void ShouldReturnDifferentAddressThanOthers(int count)
        {
            List<INode> nodes = new();
            foreach (EndDevice node in _fixture.CreateMany<EndDevice>(count))
            {
                nodes.Add(node);
            }

            _networkRepoMock.Setup(n => n.GetAllNodes())
                .Returns(nodes);

            var result = _sut.NextAddressInNetwork();

            // List.Find returns null when no node has the returned address, so this asserts the
            // result collides with none of the generated addresses.
            Assert.Null(nodes.Find(n => n.Address == result));

        }
    }
}
