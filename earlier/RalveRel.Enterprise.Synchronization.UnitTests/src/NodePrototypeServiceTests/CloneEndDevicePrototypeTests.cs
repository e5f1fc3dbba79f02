/*
 * Repeats the coordinator checks for the end-device clone, which takes an extra address argument.
 * The id and name must pass through unchanged. The Address attribute must carry that same address
 * as its only element. ManyToOne must read as 0x8000.
 */
using RalveRel.Enterprise.Synchronization.UnitTests.Fixtures;
using AutoFixture.Xunit2;
using System.Linq;
using Xunit;

namespace RalveRel.Enterprise.Synchronization.UnitTests.NodePrototypeServiceTests
{
    public sealed partial class CloneEndDevicePrototypeTests : IClassFixture<NodePrototypeServiceFixture>
    {
        [Theory]
        [AutoData]
        public void ShouldSetCorrectIdAndName(int id, string name)
        {
            /** ARRANGE: done **/

            /** ACT **/
            var result = Sut.CloneEndDevicePrototype(id, name, 0);

            /** ASSERT **/
            Assert.Equal(id, result.NodePrototypeId);
            Assert.Equal(name, result.Name);
        }

        /// <summary>
        /// AutoData draws any ushort, so this covers addresses besides the coordinator's fixed
        /// zero.
        /// </summary>
        [Theory]
        [AutoData]
        public void ShouldSetCorrectAddress(ushort address)
        {
            /** ARRANGE: done **/

            /** ACT **/
            var result = Sut.CloneEndDevicePrototype(0, string.Empty, address);

            /** ASSERT **/
            Assert.Equal(address, result.NodePrototypeAttributes
                .Where(x => x.AttributeName == "Address")
                .Select(x => x.Value).Single().EnumerableElements().Single());
        }

        [Fact]
        public void ShouldBeIncorrectlyMapped()
        {
            /** ARRANGE: done **/

            /** ACT **/
            var result = Sut.CloneEndDevicePrototype(0, string.Empty, 0);

            /** ASSERT **/
            Assert.Equal(0x8000, result.NodePrototypeAttributes
                .Where(x => x.AttributeName == "ManyToOne")
                .Select(x => x.Value).Single().Int32);
        }
    }
}
