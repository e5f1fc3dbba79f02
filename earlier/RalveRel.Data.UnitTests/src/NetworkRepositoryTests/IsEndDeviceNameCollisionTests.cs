/*
 * Checks IsEndDeviceNameCollision against three class-data sources, where each row gives a set of
 * end devices plus the name and id to test. Rows from the different-devices and same-devices
 * sources must report no collision, and rows from the with-collision source must report one. The
 * devices are loaded through AddEndDevice before each query.
 */
using FluentAssertions;
using RalveRel.Data.UnitTests.DataTheories;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Common.Entities;
using System.Collections.Generic;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class IsEndDeviceNameCollisionTests : IClassFixture<NetworkRepositoryFixture>
    {
        private readonly NetworkRepositoryFixture NetworkRepositoryFixture = new();

        [Theory]
        [ClassData(typeof(NameCollisionDifferentEndDevices))]
        public void DifferentEndDevices(IEnumerable<IEndDevice> endDevices, string name, int id)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            // Devices go through AddEndDevice, so any checks that method makes on them also apply
            // to these rows.
            foreach (var endDevice in endDevices)
                sut.AddEndDevice(endDevice);

            //when
            var isContained = sut.IsEndDeviceNameCollision(name, id);

            //then
            isContained.Should().BeFalse();
        }

        /// <summary>
        /// Rows from this source must also report no collision for their name and id.
        /// </summary>
        [Theory]
        [ClassData(typeof(NameCollisionSameEndDevices))]
        public void SameEndDevices(IEnumerable<IEndDevice> endDevices, string name, int id)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            foreach (var endDevice in endDevices)
                sut.AddEndDevice(endDevice);

            //when
            var isContained = sut.IsEndDeviceNameCollision(name, id);

            //then
            isContained.Should().BeFalse();
        }

        [Theory]
        [ClassData(typeof(NameCollisionEndDevicesWithCollision))]
        public void WithCollision(IEnumerable<IEndDevice> endDevices, string name, int id)
        {
            //given
            var sut = NetworkRepositoryFixture.NetworkRepository;
            // Only this source's rows must make the query return true.
            foreach (var endDevice in endDevices)
                sut.AddEndDevice(endDevice);

            //when
            var isContained = sut.IsEndDeviceNameCollision(name, id);

            //then
            isContained.Should().BeTrue();
        }
    }
}
