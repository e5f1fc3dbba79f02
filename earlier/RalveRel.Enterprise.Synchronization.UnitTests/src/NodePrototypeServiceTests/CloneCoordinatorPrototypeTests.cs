/*
 * Tests the coordinator prototype clone on the shared service. The given id and name must pass
 * straight through. The Address attribute must hold exactly one element, equal to zero. The
 * ManyToOne attribute must read as 0x8000 through Int32.
 */
using RalveRel.Enterprise.Synchronization.UnitTests.Fixtures;
using AutoFixture.Xunit2;
using System.Linq;
using Xunit;

namespace RalveRel.Enterprise.Synchronization.UnitTests.NodePrototypeServiceTests
{
    public sealed partial class CloneCoordinatorPrototypeTests : IClassFixture<NodePrototypeServiceFixture>
    {
        /// <summary>
        /// AutoData supplies a fresh random id and name on each run, so the pass-through is not
        /// tied to fixed values.
        /// </summary>
        [Theory]
        [AutoData]
        public void ShouldSetCorrectIdAndName(int id, string name)
        {
            /** ARRANGE: done **/

            /** ACT **/
            var result = Sut.CloneCoordinatorPrototype(id, name);

            /** ASSERT **/
            Assert.Equal(id, result.NodePrototypeId);
            Assert.Equal(name, result.Name);
        }

        [Fact]
        public void ShouldHaveZeroAddress()
        {
            /** ARRANGE: done **/

            /** ACT **/
            var result = Sut.CloneCoordinatorPrototype(0, string.Empty);

            /** ASSERT **/
            Assert.Equal((ushort)0x0000, result.NodePrototypeAttributes
                .Where(x => x.AttributeName == "Address")
                .Select(x => x.Value).Single().EnumerableElements().Single());
        }

        [Fact]
        public void ShouldBeIncorrectlyMapped()
        {
            /** ARRANGE: done **/

            /** ACT **/
            var result = Sut.CloneCoordinatorPrototype(0, string.Empty);

            /** ASSERT **/
            Assert.Equal(0x8000, result.NodePrototypeAttributes
                .Where(x => x.AttributeName == "ManyToOne")
                .Select(x => x.Value).Single().Int32);
        }
    }
}
