/*
 * Checks the repository's Coordinator after Initialize, and the failure of GetAllNodes on a
 * repository without nodes. Initialize must keep the coordinator it is given, which is read back
 * here by its address.
 */
using FluentAssertions;
using Moq;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.SharedKernel.Exceptions;
using System;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class NetworkPropertyTests : IClassFixture<NetworkRepositoryFixture>
    {
        private readonly NetworkRepositoryFixture NetworkRepositoryFixture = new();

        [Fact]
        public void AfterInitialization()
        {
            //given
            ushort address = 5;
            Mock<ICoordinator> mock = new();
            // Address 5 lets the stored coordinator be told apart from an unset mock, whose
            // Address would be 0.
            mock.Setup(p => p.Address).Returns(address);

            //when
            NetworkRepositoryFixture.NetworkRepository.Initialize(mock.Object, null);

            //then
            var result = NetworkRepositoryFixture.NetworkRepository.Coordinator;
            result.Should().NotBeNull();
            result.Address.Should().Be(address);
        }

        [Fact]
        public void GetterBeforeInitialization()
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            // With the end devices cleared and no coordinator set in this test, GetAllNodes must
            // throw NonInitializedException with the NotInitialized message.
            sut.EndDevices.Clear();

            //when
            var action = new Action(() => sut.GetAllNodes());

            //then
            action.Should().Throw<NonInitializedException>().WithMessage(ExceptionDetails.NetworkRepository_NotInitialized);
        }
    }
}
