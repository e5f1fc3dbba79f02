/*
 * Checks INetworkRepository.TryFindNode, which is given a predicate over nodes and hands back the
 * match through an out parameter, against networks holding a coordinator, end devices or nothing.
 * xUnit creates one NetworkRepositoryFixture for the whole class, so every test shares one
 * repository and starts with InitializeNewNetwork to discard whatever an earlier test left. Tests
 * search by Address, Id and Name, covering a miss, a single hit, and several end devices with the
 * same value, where the first one added is expected. The boolean result is discarded, and only the
 * out value is asserted.
 */
using System.Linq;
using AutoFixture.Xunit2;
using FluentAssertions;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class TryFindNodeTests
        : IClassFixture<NetworkRepositoryFixture>
    {
        private readonly INetworkRepository _sut;

        /// <summary>
        /// The repository comes from the shared fixture, not from a new instance per test.
        /// </summary>
        public TryFindNodeTests(NetworkRepositoryFixture fixture)
        {
            _sut = fixture.NetworkRepository;
        }

        /// <summary>
        /// The coordinator and the end device get different addresses, and the search value equals
        /// neither, so a null result shows that no node matched. The InlineData rows use 1, 2 and 3
        /// in both orders.
        /// </summary>
        [Theory]
        [AutoData]
        [InlineData(1, 2, 3)]
        [InlineData(3, 2, 1)]
        public void ByWrongAddress(
            ushort actualCoordinator,
            ushort actualEndDevice,
            ushort search
        )
        {
            _sut.InitializeNewNetwork();
            // The coordinator is assigned straight onto Network, while end devices go through
            // AddEndDevice.
            _sut.Network.Coordinator = new Coordinator
            {
                Address = actualCoordinator
            };

            _sut.AddEndDevice(
                new EndDevice
                {
                    Address = actualEndDevice
                }
            );

            _ = _sut.TryFindNode(node => node.Address == search, out var searchResult);

            // A miss must leave the out value null rather than some other node.
            _ = searchResult.Should().BeNull();
        }

        /// <summary>
        /// The rows 44, 66, 88 and 6, 8, 3 place the searched Id above both stored Ids in one case
        /// and below both in the other.
        /// </summary>
        [Theory]
        [InlineData(44, 66, 88)]
        [InlineData(6, 8, 3)]
        public void ByWrongId(
            int actualCoordinator,
            int actualEndDevice,
            int search
        )
        {
            _sut.InitializeNewNetwork();
            _sut.Network.Coordinator = new Coordinator
            {
                Id = actualCoordinator
            };

            _sut.AddEndDevice(
                new EndDevice
                {
                    Id = actualEndDevice
                }
            );

            _ = _sut.TryFindNode(node => node.Id == search, out var searchResult);

            _ = searchResult.Should().BeNull();
        }

        /// <summary>
        /// The search names differ from the stored ones: "cordinator" is one letter short of
        /// "coordinator", so a near spelling must not count as a match.
        /// </summary>
        [Theory]
        [InlineData("coordinator", "endDevice", "cordinator")]
        [InlineData("myCoordinator", "myEndDevice", "klesam")]
        public void ByWrongName(
            string actualCoordinator,
            string actualEndDevice,
            string search
        )
        {
            _sut.InitializeNewNetwork();
            _sut.Network.Coordinator = new Coordinator
            {
                Name = actualCoordinator
            };

            _sut.AddEndDevice(
                new EndDevice
                {
                    Name = actualEndDevice
                }
            );

            // The predicate compares names with string ==, which is ordinal and case-sensitive.
            _ = _sut.TryFindNode(node => node.Name == search, out var searchResult);

            _ = searchResult.Should().BeNull();
        }

        /// <summary>
        /// Only the coordinator is set and no end devices are added, so a hit can only be the
        /// coordinator itself.
        /// </summary>
        [Theory]
        [AutoData]
        public void CoordinatorByAddress(ushort address)
        {
            _sut.InitializeNewNetwork();
            _sut.Network.Coordinator = new Coordinator
            {
                Address = address
            };

            _ = _sut.TryFindNode(node => node.Address == address, out var searchResult);

            _ = searchResult.Should().Be(_sut.Network.Coordinator);
        }

        [Theory]
        [AutoData]
        public void CoordinatorById(int id)
        {
            _sut.InitializeNewNetwork();
            _sut.Network.Coordinator = new Coordinator
            {
                Id = id
            };

            _ = _sut.TryFindNode(node => node.Id == id, out var searchResult);

            _ = searchResult.Should().Be(_sut.Network.Coordinator);
        }

        [Theory]
        [AutoData]
        public void CoordinatorByName(string name)
        {
            _sut.InitializeNewNetwork();
            _sut.Network.Coordinator = new Coordinator
            {
                Name = name
            };

            _ = _sut.TryFindNode(node => node.Name == name, out var searchResult);

            _ = searchResult.Should().Be(_sut.Network.Coordinator);
        }

        /// <summary>
        /// Right after InitializeNewNetwork, no node is expected to match a generated address, Id
        /// or name. The three EmptyNetwork tests differ only in the key they search by.
        /// </summary>
        [Theory]
        [AutoData]
        public void EmptyNetworkByAddress(ushort address)
        {
            _sut.InitializeNewNetwork();

            _ = _sut.TryFindNode(node => node.Address == address, out var searchResult);

            _ = searchResult.Should().BeNull();
        }

        [Theory]
        [AutoData]
        public void EmptyNetworkById(int id)
        {
            _sut.InitializeNewNetwork();

            _ = _sut.TryFindNode(node => node.Id == id, out var searchResult);

            _ = searchResult.Should().BeNull();
        }

        [Theory]
        [AutoData]
        public void EmptyNetworkByName(string name)
        {
            _sut.InitializeNewNetwork();

            _ = _sut.TryFindNode(node => node.Name == name, out var searchResult);

            _ = searchResult.Should().BeNull();
        }

        /// <summary>
        /// Three distinct EndDevice objects share one address, and the expected result is the first
        /// one added, which is the earliest match in insertion order.
        /// </summary>
        [Theory]
        [AutoData]
        public void MultipleEndDevicesByAddress(ushort address)
        {
            _sut.InitializeNewNetwork();
            var first = new EndDevice
            {
                Address = address
            };

            var second = new EndDevice
            {
                Address = address
            };

            var third = new EndDevice
            {
                Address = address
            };

            _sut.AddEndDevice(first);
            _sut.AddEndDevice(second);
            _sut.AddEndDevice(third);

            _ = _sut.TryFindNode(node => node.Address == address, out var searchResult);

            _ = searchResult.Should().Be(first);
        }

        /// <summary>
        /// This is the same three-device layout keyed by Id, and the first device added is again
        /// expected.
        /// </summary>
        [Theory]
        [AutoData]
        public void MultipleEndDevicesById(int id)
        {
            _sut.InitializeNewNetwork();
            var first = new EndDevice
            {
                Id = id
            };

            var second = new EndDevice
            {
                Id = id
            };

            var third = new EndDevice
            {
                Id = id
            };

            _sut.AddEndDevice(first);
            _sut.AddEndDevice(second);
            _sut.AddEndDevice(third);

            _ = _sut.TryFindNode(node => node.Id == id, out var searchResult);

            _ = searchResult.Should().Be(first);
        }

        /// <summary>
        /// One device is added, so EndDevices.Last() is the device just stored with this name.
        /// </summary>
        [Theory]
        [AutoData]
        public void MultipleEndDevicesByName(string name)
        {
            _sut.InitializeNewNetwork();
            _sut.AddEndDevice(
                new EndDevice
                {
                    Name = name
                }
            );

            _ = _sut.TryFindNode(node => node.Name == name, out var searchResult);

            _ = searchResult.Should().Be(_sut.Network.EndDevices.Last());
        }

        /// <summary>
        /// A single device with the generated address is added, and the expected node is read back
        /// as the last entry of EndDevices.
        /// </summary>
        [Theory]
        [AutoData]
        public void SingleEndDeviceByAddress(ushort address)
        {
            _sut.InitializeNewNetwork();
            _sut.AddEndDevice(
                new EndDevice
                {
                    Address = address
                }
            );

            _ = _sut.TryFindNode(node => node.Address == address, out var searchResult);

            _ = searchResult.Should().Be(_sut.Network.EndDevices.Last());
        }

        [Theory]
        [AutoData]
        public void SingleEndDeviceById(int id)
        {
            _sut.InitializeNewNetwork();
            _sut.AddEndDevice(
                new EndDevice
                {
                    Id = id
                }
            );

            _ = _sut.TryFindNode(node => node.Id == id, out var searchResult);

            _ = searchResult.Should().Be(_sut.Network.EndDevices.Last());
        }

        /// <summary>
        /// Three devices share one name, and the first one added is expected, as in the address and
        /// Id cases with three devices.
        /// </summary>
        [Theory]
        [AutoData]
        public void SingleEndDeviceByName(string name)
        {
            _sut.InitializeNewNetwork();
            var first = new EndDevice
            {
                Name = name
            };

            var second = new EndDevice
            {
                Name = name
            };

            var third = new EndDevice
            {
                Name = name
            };

            _sut.AddEndDevice(first);
            _sut.AddEndDevice(second);
            _sut.AddEndDevice(third);

            _ = _sut.TryFindNode(node => node.Name == name, out var searchResult);

            _ = searchResult.Should().Be(first);
        }
    }
}
