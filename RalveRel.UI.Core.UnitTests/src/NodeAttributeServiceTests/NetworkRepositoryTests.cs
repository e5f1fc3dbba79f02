/*
 * Each proposal follows the highest existing value: id and address are the largest plus one, and
 * the name suffix is the largest number found after the prefix plus one. The key must be 32
 * uppercase hex digits that no node already uses. A fresh repository and service are made per
 * test, so the nodes of one case never reach another.
 */
using System.Text.RegularExpressions;
using AutoMapper;
using RalveRel.Data.Services;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Services;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.NodeAttributeServiceTests
{
    /// <summary>
    /// The attributes proposed for a new node, read from the program's own repository.
    /// </summary>
    public sealed class NetworkRepositoryTests
    {
        private readonly INetworkRepository _networkRepository =
            new NetworkRepository(new MapperConfiguration(_ => { }).CreateMapper());
        private readonly NodeAttributeService _sut;

        public NetworkRepositoryTests()
        {
            // The service is built before the network exists; the later checks show it reads the
            // repository at each call, not at construction.
            _sut = new NodeAttributeService(_networkRepository);
            _networkRepository.InitializeNewNetwork();
        }

        [Fact]
        public void EmptyNetwork_ShouldStartAtOneAndZero()
        {
            // An empty network gives id 1 and address 1, as if a node with id and address 0
            // existed.
            Assert.Equal(1, _sut.NextIdInNetwork());
            Assert.Equal(1, _sut.NextAddressInNetwork());
            // No name has the prefix yet, so the suffix starts at 0.
            Assert.Equal("Node0", _sut.NextNameInNetwork("Node"));
        }

        [Fact]
        public void NetworkWithNodes_ShouldFollowTheHighestByNumber()
        {
            _networkRepository.Network.Coordinator = new Coordinator { Id = 3, Address = 0, Name = "Node9", PreSharedKey = "00" };
            _networkRepository.AddEndDevice(new EndDevice { Id = 7, Address = 12, Name = "Node10", PreSharedKey = "01" });

            // Ids 3 and 7 give 8; addresses 0 and 12 give 13.
            Assert.Equal(8, _sut.NextIdInNetwork());
            Assert.Equal(13, _sut.NextAddressInNetwork());
            // Suffixes 9 and 10 compare as numbers, so the result is Node11; comparing the names
            // as text would rank Node9 highest.
            Assert.Equal("Node11", _sut.NextNameInNetwork("Node"));
            var key = _sut.NextPSK();
            Assert.Matches(new Regex("^[0-9A-F]{32}$"), key);
            // The generated key is checked against every node's key, here "00" and "01".
            Assert.DoesNotContain(_networkRepository.GetAllNodes(), node => node.PreSharedKey == key);
        }

        [Fact]
        public void NamesWithoutNumber_ShouldNotCount()
        {
            _networkRepository.Network.Coordinator = new Coordinator { Id = 1, Name = "Node" };
            _networkRepository.AddEndDevice(new EndDevice { Id = 2, Name = "NodeA" });
            _networkRepository.AddEndDevice(new EndDevice { Id = 3, Name = "Node4" });

            // "Node" and "NodeA" have no number after the prefix and are skipped, so only Node4
            // counts and gives Node5.
            Assert.Equal("Node5", _sut.NextNameInNetwork("Node"));
        }
    }
}
