/*
 * Tests the Node extension that reports a device type. A node given an extra attribute whose value
 * is the B8 serialization of 2 must read as a coordinator. A plain generated node must not.
 */
using RalveRel.Enterprise.Synchronization.UnitTests.Fixtures;
using RalveRel.Enterprise.Xbee.Enumerations;
using AutoFixture;
using Xunit;

namespace RalveRel.Enterprise.Synchronization.UnitTests.NodeExtensionTests
{
    public sealed partial class GetDeviceTypeTests : IClassFixture<GetDeviceTypeFixture>
    {
        [Fact]
        public void ShouldReturnCoordinatorType()
        {
            /** ARRANGE **/
            var node = AutoFixture.Create<Node>();
            // Only Value is pinned here; the attribute's other properties stay random from
            // AutoFixture.
            node.NodeAttributes.Add(
                AutoFixture.Build<NodeAttribute>()
                    .With(x => x.Value, JanusBaseTypes.B8.Serialize(2))
                    .Create());

            /** ACT **/
            var result = node.GetDeviceType();

            /** ASSERT **/
            Assert.Equal(DeviceTypes.CoordinatorNode, result);
        }

        /// <summary>
        /// Passes only while randomly generated attributes never produce the coordinator value.
        /// </summary>
        [Fact]
        public void ShouldReturnDeviceType()
        {
            /** ARRANGE: done **/

            /** ACT **/
            var result = AutoFixture.Create<Node>().GetDeviceType();

            /** ASSERT **/
            Assert.NotEqual(DeviceTypes.CoordinatorNode, result);
        }
    }
}
