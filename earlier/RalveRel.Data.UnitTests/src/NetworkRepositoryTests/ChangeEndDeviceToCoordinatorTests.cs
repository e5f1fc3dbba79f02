/*
 * Checks ChangeEndDeviceToCoordinator, which takes a coordinator and, in one overload, an
 * end-device id, and returns an ICoordinator. A null coordinator and an unknown id must throw with
 * set messages. A successful call must shrink the end-device list by one, and the result must
 * report the firm-address, broadcasting and state values the tests assert.
 */
using FluentAssertions;
using Moq;
using RalveRel.Data.UnitTests.DataTheories;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.SharedKernel.Exceptions;
using RalveRel.SharedKernel.ValueObjects;
using RalveRel.Utils.CustomExceptions;
using System;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class ChangeEndDeviceToCoordinatorTests : IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        /// <summary>
        /// A null coordinator must fail with the argument exception and the
        /// ChangeEndDeviceToCoordinator NullArg message.
        /// </summary>
        [Fact]
        public void NullCoordinator()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();

            //when
            var action = new Action(() => networkRepositoryWithAutoFixture.NetworkRepository.ChangeEndDeviceToCoordinator(null));

            //then
            action.Should().Throw<NetworkRepostoryArgumentsException>().WithMessage(ExceptionDetails.NetworkRepository_ChangeEndDeviceToCoordinator_NullArg);
        }

        [Fact]
        public void EndDeviceRemoved()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            // The list reference is kept, so the count after the call is read from the same
            // collection.
            var endDevices = networkRepositoryWithAutoFixture.NetworkRepository.EndDevices;
            int count = endDevices.Count;

            //when
            networkRepositoryWithAutoFixture.NetworkRepository.ChangeEndDeviceToCoordinator(new Mock<ICoordinator>().Object);

            //then
            endDevices.Count.Should().Be(count - 1);
        }

        [Fact]
        public void FirmAddress()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            Mock<ICoordinator> mock = new();
            // Address.CreateRandom supplies the firm address, and the returned coordinator must
            // then report IsFirmAddress true.
            mock.Setup(p => p.FirmAddress).Returns(Address.CreateRandom());

            //when
            ICoordinator coordinator = networkRepositoryWithAutoFixture.NetworkRepository.ChangeEndDeviceToCoordinator(mock.Object);

            //then
            coordinator.IsFirmAddress.Should().BeTrue();
        }

        [Fact]
        public void IdDoesNotExist()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            var endDevices = networkRepositoryWithAutoFixture.NetworkRepository.EndDevices;
            // The current count serves as an id the repository does not hold; with three end
            // devices the id is 3, and the message must be the IdDoesNotExist text followed by 3.
            int count = endDevices.Count;

            //when
            var action = new Action(() => networkRepositoryWithAutoFixture.NetworkRepository.ChangeEndDeviceToCoordinator(new Mock<ICoordinator>().Object, count));

            //then
            action.Should().Throw<IdDoesNotExistException>().WithMessage(ExceptionDetails.NetworkRepository_ById_IdDoesNotExist + count);
        }

        [Theory]
        [ClassData(typeof(EndDeviceToCoordinatorStates))]
        public void StateMapping(IEndDevice endDevice, NodeState expectedState)
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            // Clearing first leaves the supplied device as the only entry, so index 0 yields its
            // Id for the conversion call.
            networkRepositoryWithAutoFixture.NetworkRepository.EndDevices.Clear();
            networkRepositoryWithAutoFixture.NetworkRepository.EndDevices.Add(endDevice);

            //when
            ICoordinator result = networkRepositoryWithAutoFixture.NetworkRepository.ChangeEndDeviceToCoordinator(new Mock<ICoordinator>().Object, networkRepositoryWithAutoFixture.NetworkRepository.EndDevices[0].Id);

            //then
            result.State.Should().Be(expectedState);
        }

        [Fact]
        public void TrueBroadcasting()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            Mock<IEndDevice> mock = new();
            mock.Setup(p => p.Broadcasting).Returns(true);
            // The device goes straight into EndDevices, and the converted coordinator must report
            // Broadcasting true, as this device does.
            networkRepositoryWithAutoFixture.NetworkRepository.EndDevices.Add(mock.Object);

            //when
            ICoordinator result = networkRepositoryWithAutoFixture.NetworkRepository.ChangeEndDeviceToCoordinator(new Mock<ICoordinator>().Object);

            //then
            result.Broadcasting.Should().BeTrue();
        }
    }
}
