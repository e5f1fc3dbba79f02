/*
 * Checks that AddEndDevice grows the end-device list by one per call and that a null device fails
 * with a specific exception and message. Each test builds its own fixture, so no devices carry
 * over between tests.
 */
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Data.UnitTests.DataTheories;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.SharedKernel.Exceptions;
using System;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class AddEndDeviceTests : IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        [Theory]
        [AutoData]
        public void Count(int count)
        {
            //given
            if (count < 0)
                return;

            // A negative count cannot be a number of devices, so the guard above ends such runs
            // without any assertion.
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();
            var sut = networkRepositoryWithAutoFixture.NetworkRepository;

            //when
            for (ushort i = 0; i < count; i++)
            {
                var mock = new Mock<IEndDevice>();
                // Each mock takes its loop index as its address, so a count of 3 adds devices at
                // addresses 0, 1 and 2 and expects three entries.
                mock.Setup(p => p.Address).Returns(i);

                sut.AddEndDevice(mock.Object);
            }

            //then
            sut.EndDevices.Count.Should().Be(count);
        }

        /// <summary>
        /// A null device must fail with the repository's argument exception, carrying the
        /// AddEndDevice NullArg message text.
        /// </summary>
        [Fact]
        public void NullArg()
        {
            //given
            NetworkRepositoryWithAutoFixture networkRepositoryWithAutoFixture = new();

            //when
            var action = new Action(() => networkRepositoryWithAutoFixture.NetworkRepository.AddEndDevice(null));

            //then
            action.Should().Throw<NetworkRepostoryArgumentsException>().WithMessage(ExceptionDetails.NetworkRepository_AddEndDevice_NullArg);
        }
    }
}
