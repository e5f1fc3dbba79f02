/*
 * Checks converting a coordinator into an end device, both directly through
 * ChangeCoordinatorToEndDevice and as the effect of RemoveNode on the coordinator's id. The tests
 * expect the coordinator to be cleared, the end-device list to gain one entry, and the returned
 * device to keep a false Unicasting and to map its state as the CoordinatorToEndDeviceStates rows
 * say.
 */
using FluentAssertions;
using Moq;
using RalveRel.Data.UnitTests.DataTheories;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class ChangeCoordinatorToEndDeviceTests : IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        [Fact]
        public void AddedEndDevice()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            // An unset Moq property returns its type's default, so this coordinator's Id is 0,
            // which is the id the RemoveNode(0) call targets.
            networkRepositoryWithAutoFixture.NetworkRepository.Coordinator = new Mock<ICoordinator>().Object;
            var endDevices = networkRepositoryWithAutoFixture.NetworkRepository.EndDevices;
            // The count is read again through this same list reference after the call, so the
            // check holds only if RemoveNode changes this list rather than replacing it.
            int count = endDevices.Count;

            //when
            networkRepositoryWithAutoFixture.NetworkRepository.RemoveNode(0);

            //then
            endDevices.Count.Should().Be(count + 1);
        }

        [Fact]
        public void CoordinatorRemoved()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            networkRepositoryWithAutoFixture.NetworkRepository.Coordinator = new Mock<ICoordinator>().Object;

            //when
            networkRepositoryWithAutoFixture.NetworkRepository.RemoveNode(0);

            //then
            networkRepositoryWithAutoFixture.NetworkRepository.Coordinator.Should().BeNull();
        }

        [Fact]
        public void FalseUnicasting()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            Mock<ICoordinator> mock = new();
            // The returned end device must report the same false Unicasting value as the
            // coordinator it came from.
            mock.Setup(p => p.Unicasting).Returns(false);

            //when
            IEndDevice result = networkRepositoryWithAutoFixture.NetworkRepository.ChangeCoordinatorToEndDevice(mock.Object);

            //then
            result.Unicasting.Should().BeFalse();
        }

        /// <summary>
        /// Each data row pairs a coordinator with the NodeState that its converted end device must
        /// have.
        /// </summary>
        [Theory]
        [ClassData(typeof(CoordinatorToEndDeviceStates))]
        public void StateMapping(ICoordinator coordinator, Enterprise.Common.Enums.NodeState expectedState)
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();

            //when
            IEndDevice endDevice = networkRepositoryWithAutoFixture.NetworkRepository.ChangeCoordinatorToEndDevice(coordinator);

            //then
            endDevice.State.Should().Be(expectedState);
        }
    }
}
