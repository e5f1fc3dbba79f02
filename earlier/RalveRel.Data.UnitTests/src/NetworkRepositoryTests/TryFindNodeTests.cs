/*
 * Checks the three TryFindNode lookups, chosen by argument type: a ushort searches addresses, an
 * int searches ids and a string searches names. Each lookup is tried on an empty repository, where
 * it must return null; on a coordinator alone; on one end device; on several end devices; and with
 * a value that neither node holds. A match must come back as the right node kind, ICoordinator or
 * IEndDevice, and carry the searched value. Nodes are placed by setting Coordinator, by
 * AddEndDevice, or by adding to EndDevices directly.
 */
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class TryFindNodeTests : IClassFixture<NetworkRepositoryFixture>
    {
        private readonly NetworkRepositoryFixture NetworkRepositoryFixture = new();

        #region ByWrongAddress
        /// <summary>
        /// Both inline rows search for an address held by neither the coordinator nor the end
        /// device, so the lookup must return null; the AutoData row uses three generated addresses.
        /// </summary>
        [Theory]
        [InlineData((ushort)1, (ushort)2, (ushort)3)]
        [InlineData((ushort)3, (ushort)2, (ushort)1)]
        [AutoData]
        public void ByWrongAddress(ushort actualCoordinator, ushort actualEndDevice, ushort search)
        {
            //given
            Mock<ICoordinator> coordinatorMock = new();
            Mock<IEndDevice> endDeviceMock = new();

            // Only Address is set up, so both mocks keep the Moq default Id of 0.
            coordinatorMock.Setup(p => p.Address).Returns(actualCoordinator);
            endDeviceMock.Setup(p => p.Address).Returns(actualEndDevice);

            NetworkRepositoryFixture.NetworkRepository.Coordinator = coordinatorMock.Object;
            NetworkRepositoryFixture.NetworkRepository.EndDevices.Add(endDeviceMock.Object);

            //when
            var node = NetworkRepositoryFixture.NetworkRepository.TryFindNode(search);

            //then
            node.Should().BeNull();
        }
        #endregion

        #region ByWrongId
        /// <summary>
        /// The int parameters select the id lookup; in both rows the searched id differs from the
        /// ids of both nodes, so the result must be null.
        /// </summary>
        [Theory]
        [InlineData(44, 66, 88)]
        [InlineData(6, 8, 3)]
        public void ByWrongId(int actualCoordinator, int actualEndDevice, int search)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;

            Mock<ICoordinator> coordinatorMock = new();
            Mock<IEndDevice> endDeviceMock = new();

            coordinatorMock.Setup(p => p.Id).Returns(actualCoordinator);
            endDeviceMock.Setup(p => p.Id).Returns(actualEndDevice);

            NetworkRepositoryFixture.NetworkRepository.Coordinator = coordinatorMock.Object;
            sut.EndDevices.Add(endDeviceMock.Object);

            //when
            var node = sut.TryFindNode(search);

            //then
            node.Should().BeNull();
        }
        #endregion

        #region ByWrongName
        /// <summary>
        /// The searched names match neither node exactly, for example "cordinator" against
        /// "coordinator", so the result must be null.
        /// </summary>
        [Theory]
        [InlineData("coordinator", "endDevice", "cordinator")]
        [InlineData("myCoordinator", "myEndDevice", "klesam")]
        public void ByWrongName(string actualCoordinator, string actualEndDevice, string search)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;

            Mock<ICoordinator> coordinatorMock = new();
            Mock<IEndDevice> endDeviceMock = new();

            coordinatorMock.Setup(p => p.Name).Returns(actualCoordinator);
            endDeviceMock.Setup(p => p.Name).Returns(actualEndDevice);

            sut.Coordinator = coordinatorMock.Object;
            sut.EndDevices.Add(endDeviceMock.Object);

            //when
            var node = sut.TryFindNode(search);

            //then
            node.Should().BeNull();
        }
        #endregion

        #region CoordinatorByAddress
        [Theory]
        [AutoData]
        public void CoordinatorByAddress(ushort address)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            Mock<ICoordinator> mock = new();
            mock.Setup(p => p.Address).Returns(address);
            // Only the coordinator is set, so a match on its address must return it as an
            // ICoordinator.
            sut.Coordinator = mock.Object;

            //when
            var node = sut.TryFindNode(address);

            //then
            node.Should().NotBeNull();
            node.Should().BeAssignableTo<ICoordinator>();
        }
        #endregion

        #region CoordinatorById
        [Theory]
        [AutoData]
        public void CoordinatorById(int id)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            Mock<ICoordinator> mock = new();
            mock.Setup(p => p.Id).Returns(id);
            // Only the coordinator is set, so a match on its id must return it as an ICoordinator.
            sut.Coordinator = mock.Object;

            //when
            var node = sut.TryFindNode(id);

            //then
            node.Should().NotBeNull();
            node.Should().BeAssignableTo<ICoordinator>();
        }
        #endregion

        #region CoordinatorByName
        [Theory]
        [AutoData]
        public void CoordinatorByName(string name)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            Mock<ICoordinator> mock = new();
            mock.Setup(p => p.Name).Returns(name);
            // Only the coordinator is set, so a match on its name must return it as an
            // ICoordinator.
            sut.Coordinator = mock.Object;

            //when
            var node = sut.TryFindNode(name);

            //then
            node.Should().NotBeNull();
            node.Should().BeAssignableTo<ICoordinator>();
        }
        #endregion

        #region EmptyNetworkByAddress
        /// <summary>
        /// Nothing is added to the repository, so the address lookup must return null rather than
        /// throw.
        /// </summary>
        [Theory]
        [AutoData]
        public void EmptyNetworkByAddress(ushort address)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;

            //when
            var node = sut.TryFindNode(address);

            //then
            node.Should().BeNull();
        }
        #endregion

        #region EmptyNetworkById
        /// <summary>
        /// With no nodes at all, the id lookup must also return null.
        /// </summary>
        [Theory]
        [AutoData]
        public void EmptyNetworkById(int id)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;

            //when
            var node = sut.TryFindNode(id);

            //then
            node.Should().BeNull();
        }
        #endregion

        #region EmptyNetworkByName
        /// <summary>
        /// With no nodes at all, the name lookup must also return null.
        /// </summary>
        [Theory]
        [AutoData]
        public void EmptyNetworkByName(string name)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;

            //when
            var node = sut.TryFindNode(name);

            //then
            node.Should().BeNull();
        }
        #endregion

        #region MultipleEndDevicesByAddress
        [Theory]
        [AutoData]
        public void MultipleEndDevicesByAddress(ushort address)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            // The ushort cast wraps on overflow, so address 65533 gives 3 here and 5 for the other
            // address; the three addresses still differ, since their offsets are 0, 6 and 8.
            ushort neededAddress = (ushort)(address + 6);
            ushort otherAddress = (ushort)(address + 8);

            Mock<IEndDevice> firstMock = new();
            firstMock.Setup(p => p.Address).Returns(neededAddress);
            sut.AddEndDevice(firstMock.Object);

            Mock<IEndDevice> secondMock = new();
            secondMock.Setup(p => p.Address).Returns(otherAddress);
            sut.AddEndDevice(secondMock.Object);

            Mock<IEndDevice> thirdMock = new();
            thirdMock.Setup(p => p.Address).Returns(address);
            sut.AddEndDevice(thirdMock.Object);

            //when
            var node = sut.TryFindNode(neededAddress);

            //then
            node.Should().NotBeNull();
            // The found node must be the first device added, the only one holding neededAddress.
            node.Should().BeAssignableTo<IEndDevice>();
            node.Address.Should().Be(neededAddress);
        }
        #endregion

        #region MultipleEndDevicesById
        [Theory]
        [AutoData]
        public void MultipleEndDevicesById(int id)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            // The found node must be the first device, whose id is 6 above the generated one; with
            // id 10 that is 16, while the other two hold 18 and 10.
            int neededId = id + 6;
            int otherId = id + 8;

            Mock<IEndDevice> firstMock = new();
            firstMock.Setup(p => p.Id).Returns(neededId);
            sut.AddEndDevice(firstMock.Object);

            Mock<IEndDevice> secondMock = new();
            secondMock.Setup(p => p.Id).Returns(otherId);
            sut.AddEndDevice(secondMock.Object);

            Mock<IEndDevice> thirdMock = new();
            thirdMock.Setup(p => p.Id).Returns(id);
            sut.AddEndDevice(thirdMock.Object);

            //when
            var node = sut.TryFindNode(neededId);

            //then
            node.Should().NotBeNull();
            node.Should().BeAssignableTo<IEndDevice>();
            node.Id.Should().Be(neededId);
        }
        #endregion

        #region MultipleEndDevicesByName
        [Theory]
        [AutoData]
        public void MultipleEndDevicesByName(string name)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            // Both other names start with the searched name, and the result must have exactly that
            // name; with name "n" the devices hold "n", "nsecond" and "nthird".
            string otherName = name + "second";
            string nextName = name + "third";

            Mock<IEndDevice> firstMock = new();
            firstMock.Setup(p => p.Name).Returns(name);
            sut.AddEndDevice(firstMock.Object);

            Mock<IEndDevice> secondMock = new();
            secondMock.Setup(p => p.Name).Returns(otherName);
            sut.AddEndDevice(secondMock.Object);

            Mock<IEndDevice> thirdMock = new();
            thirdMock.Setup(p => p.Name).Returns(nextName);
            sut.AddEndDevice(thirdMock.Object);

            //when
            var node = sut.TryFindNode(name);

            //then
            node.Should().NotBeNull();
            node.Should().BeAssignableTo<IEndDevice>();
            node.Name.Should().Be(name);
        }
        #endregion

        #region SingleEndDeviceByAddress
        [Theory]
        [AutoData]
        public void SingleEndDeviceByAddress(ushort address)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            Mock<IEndDevice> mock = new();
            mock.Setup(p => p.Address).Returns(address);
            // The device goes straight into EndDevices without AddEndDevice, and the address
            // lookup must still find it as an IEndDevice.
            sut.EndDevices.Add(mock.Object);

            //when
            var node = sut.TryFindNode(address);

            //then
            node.Should().NotBeNull();
            node.Should().BeAssignableTo<IEndDevice>();
        }
        #endregion

        #region SingleEndDeviceById
        [Theory]
        [AutoData]
        public void SingleEndDeviceById(int id)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            Mock<IEndDevice> mock = new();
            mock.Setup(p => p.Id).Returns(id);
            // As with the address case, the device is added directly to EndDevices and must be
            // found by its id.
            sut.EndDevices.Add(mock.Object);

            //when
            var node = sut.TryFindNode(id);

            //then
            node.Should().NotBeNull();
            node.Should().BeAssignableTo<IEndDevice>();
        }
        #endregion

        #region SingleEndDeviceByName
        [Theory]
        [AutoData]
        public void SingleEndDeviceByName(string name)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            Mock<IEndDevice> mock = new();
            mock.Setup(p => p.Name).Returns(name);
            // The device is added directly to EndDevices and must be found by its name as an
            // IEndDevice.
            sut.EndDevices.Add(mock.Object);

            //when
            var node = sut.TryFindNode(name);

            //then
            node.Should().NotBeNull();
            node.Should().BeAssignableTo<IEndDevice>();
        }
        #endregion
    }
}
