/*
 * Tests NodeAttributeService.NextPSK by stubbing GetAllNodes with end devices whose pre-shared
 * keys are random, then asserting that the returned key matches none of them. The shared class
 * fixture supplies the mocked repository and the service, so the setup here replaces any earlier
 * GetAllNodes setup.
 */
using System.Collections.Generic;
using System.Linq;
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
    public sealed class NextPSKTests : IClassFixture<NodeAttributeServiceFixture>
    {
        private readonly Fixture _fixture;
        private readonly Mock<INetworkRepository> _networkRepoMock;
        private readonly System.Random         _random;
        private readonly INodeAttributeService _sut;

        public NextPSKTests(NodeAttributeServiceFixture fixture)
        {
            _fixture     = fixture.AutoFixture;
            _networkRepoMock = fixture.NetworkRepository;
            _sut              = fixture.Sut;
            _random           = new System.Random();
        }

        [Theory, AutoData]
        public void ShouldReturnDifferentPSKThanOthers(int count)
        {
            var nodesOfNetworkMock = new List<RalveRel.Enterprise.Common.Entities.INode>();
            // count comes from AutoData, so the number of existing keys varies between runs.
            foreach (var node in _fixture.CreateMany<EndDevice>(count))
            {
                node.PreSharedKey = GenerateNewPreSharedKey();
                nodesOfNetworkMock.Add(node);
            }
           
            _networkRepoMock.Setup(n => n.GetAllNodes()).Returns(nodesOfNetworkMock);

            var result = _sut.NextPSK();
            
            nodesOfNetworkMock.Find(n => n.PreSharedKey == result).Should().BeNull();
        }

        /// <summary>
        /// Builds a key from 16 random bytes, each written as two uppercase hex digits, giving 32
        /// characters; for example byte 10 becomes "0A" and byte 255 becomes "FF".
        /// </summary>
        private string GenerateNewPreSharedKey()
        {
            var buffer = new byte[16];
            _random.NextBytes(buffer);
            const string format = "X2";
            var result = string.Concat(buffer.Select(v => v.ToString(format)).ToArray());
            return result;
        }
    }
}
