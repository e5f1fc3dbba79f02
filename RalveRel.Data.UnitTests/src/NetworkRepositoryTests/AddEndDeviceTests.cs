/*
 * Checks that the network repository's AddEndDevice adds each device to Network.EndDevices and
 * rejects null with ArgumentNullException. xUnit shares one fixture-built repository across these
 * tests, so each test first calls InitializeNewNetwork to start from an empty network.
 */
using System;
using AutoFixture;
using AutoFixture.Xunit2;
using RalveRel.Data.UnitTests.Fixtures;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using Xunit;

namespace RalveRel.Data.UnitTests.NetworkRepositoryTests
{
    public sealed class AddEndDeviceTests : IClassFixture<NetworkRepositoryWithAutoFixture>
    {
        private readonly Fixture _fixture;
        private readonly INetworkRepository _sut;

        public AddEndDeviceTests(NetworkRepositoryWithAutoFixture repoFixture)
        {
            _fixture = repoFixture.AutoFixture;
            _sut = repoFixture.NetworkRepository;
        }

        [Theory, AutoData]
        public void Count(int count)
        {
            _sut.InitializeNewNetwork();
            foreach (var endDevice in _fixture.CreateMany<EndDevice>(count))
                _sut.AddEndDevice(endDevice);

            // The count matches only because InitializeNewNetwork has just emptied the shared
            // list. For example, count 3 gives three generated devices and a list count of 3.
            Assert.Equal(count, _sut.Network.EndDevices.Count);
        }

        [Fact]
        public void NullArg()
        {
            _sut.InitializeNewNetwork();

            Assert.Throws<ArgumentNullException>(() => _sut.AddEndDevice(null));
        }
    }
}
