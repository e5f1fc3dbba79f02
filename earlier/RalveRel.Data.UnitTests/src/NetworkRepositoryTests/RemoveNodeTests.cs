/*
 * Checks the result RemoveNode returns in its two cases, and its failure on an unknown id.
 * Removing the coordinator must report the old address and a new end-device node. Removing an end
 * device must report neither and shorten the end-device list by one.
 */
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Utils.CustomExceptions;
using System;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class RemoveNodeTests : IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        [Fact]
        public void Coordinator()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            var mock = new Mock<ICoordinator>();
            networkRepositoryWithAutoFixture.NetworkRepository.Coordinator = mock.Object;
            // The mock's Address is never set up, so Moq returns 0, and the result's OldAddress
            // must be 0.
            ushort expectedOldAddress = mock.Object.Address;

            //when
            var actual = networkRepositoryWithAutoFixture.NetworkRepository.RemoveNode(networkRepositoryWithAutoFixture.NetworkRepository.Coordinator.Id);


            //then
            actual.OldAddress.Should().Be(expectedOldAddress);
            actual.NewNode.Should().BeAssignableTo<IEndDevice>();
        }

        [Fact]
        public void EndDevice()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            // Id 0 is treated as an existing end device, and no coordinator is set here, so the
            // end-device case applies.
            int idToDelete = 0;
            int countBefore = networkRepositoryWithAutoFixture.NetworkRepository.EndDevices.Count;

            //when
            var actual = networkRepositoryWithAutoFixture.NetworkRepository.RemoveNode(idToDelete);

            //then
            actual.OldAddress.Should().Be(null);
            actual.NewNode.Should().BeNull();
            networkRepositoryWithAutoFixture.NetworkRepository.EndDevices.Count.Should().Be(countBefore - 1);
        }

        /// <summary>
        /// Adding the current end-device count to a generated id gives an id the test treats as
        /// absent; with id 7 and two end devices it removes id 9 and expects
        /// IdDoesNotExistException.
        /// </summary>
        [Theory]
        [AutoData]
        public void IdDoesNotExist(int id)
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();

            //when
            var result = new Action(() => networkRepositoryWithAutoFixture.NetworkRepository.RemoveNode(id + networkRepositoryWithAutoFixture.NetworkRepository.EndDevices.Count));

            //then
            result.Should().Throw<IdDoesNotExistException>();
        }
    }
}
