/*
 * Checks that the GetDeviceType extension maps each concrete node class to the matching DeviceType
 * value. The nodes come from the class fixture's AutoFixture, whose interface relays let it fill
 * the nodes' interface-typed members. Each test varies only the node's class and compares the
 * returned enum.
 */
using AutoFixture;
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.Enterprise.Synchronization.Extensions;
using RalveRel.Enterprise.Synchronization.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.Enterprise.Synchronization.UnitTests.NodeExtensionTests
{
    public sealed class GetDeviceTypeTests : IClassFixture<GetDeviceTypeFixture>
    {
        private readonly Fixture _fixture;

        public GetDeviceTypeTests(GetDeviceTypeFixture fixture)
        {
            _fixture = fixture.AutoFixture;
        }

        /// <summary>
        /// A Coordinator must map to DeviceType.Coordinator whatever values AutoFixture puts in its
        /// other members.
        /// </summary>
        [Fact]
        public void ShouldReturnCoordinatorType()
        {
            // SetUp
            var node = _fixture.Create<Coordinator>();

            // Action
            var result = node.GetDeviceType();

            // Verify
            Assert.Equal(DeviceType.Coordinator, result);
        }

        /// <summary>
        /// An EndDevice maps to EndDevice.
        /// </summary>
        [Fact]
        public void ShouldReturnEndDeviceType()
        {
            // SetUp
            var node = _fixture.Create<EndDevice>();

            // Action
            var result = node.GetDeviceType();

            // Verify
            Assert.Equal(DeviceType.EndDevice, result);
        }
    }
}
