/*
 * Tests NodeAttributeService.NextNameInNetwork, which takes a base name and returns a name not
 * used by any node from the repository's GetAllNodes. The repository mock is shared across the
 * class through the class fixture, so each test sets up GetAllNodes itself before calling the
 * service.
 */
using System.Collections.Generic;
using AutoFixture;
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.NodeAttributeServiceTests
{
    public sealed class NextNameInNetworkTests : IClassFixture<NodeAttributeServiceFixture>
    {
        private readonly Fixture _fixture;
        private readonly Mock<INetworkRepository> _networkRepoMock;
        private readonly System.Random         _random;
        private readonly INodeAttributeService _sut;

        public NextNameInNetworkTests(NodeAttributeServiceFixture fixture)
        {
            _fixture     = fixture.AutoFixture;
            _networkRepoMock = fixture.NetworkRepository;
            _sut              = fixture.Sut;
            _random           = new System.Random();
        }
        
        [Theory, AutoData]
        public void EmptyNetwork_ShouldReturnNameWithAppendedZero(string @base)
        {
            // An empty node list is the starting case, where the expected result is the base with
            // 0 appended; for example "abc" gives "abc0".
            _networkRepoMock.Setup(n => n.GetAllNodes()).Returns(new List<RalveRel.Enterprise.Common.Entities.INode>());
            
            var name = _sut.NextNameInNetwork(@base);

            name.Should().Be(@base + 0);
        }
        
        
        
        [Theory, AutoData]
        public void ShouldReturnDifferentNameThanOthers(int count)
        {
            const string @base = "someBase";
            var nodesOfNetworkMock = new List<RalveRel.Enterprise.Common.Entities.INode>();
            foreach (var node in _fixture.CreateMany<EndDevice>(count))
            {
                // Each name is the base plus a random suffix from 0 to int.MaxValue - 1, and the
                // returned name may not coincide with any of them.
                node.Name = $"{@base}{_random.Next(int.MaxValue)}";
                nodesOfNetworkMock.Add(node);
            }
            
            _networkRepoMock.Setup(n => n.GetAllNodes()).Returns(nodesOfNetworkMock);

            var result = _sut.NextNameInNetwork(@base);

            nodesOfNetworkMock.Find(n => n.Name == result).Should().BeNull();
        }
    }
}
