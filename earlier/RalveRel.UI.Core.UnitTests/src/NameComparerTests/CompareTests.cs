/*
 * Tests NameComparer.Compare on names that end in a number. The tests expect exactly -1, 0 or 1,
 * not just the sign. A name without the letter part of the other name must raise FormatException.
 */
using RalveRel.UI.Core.NameComparer;
using System;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.NameComparerTests
{
    public sealed class CompareTests
    {
        [Fact]
        public void ComparingSameStrings_ShouldReturnZero()
        {
            string name1 = "node11";
            string name2 = "node11";

            var comparer = new NameComparer();

            var result = comparer.Compare(name1, name2);

            Assert.Equal(0, result);
        }

        [Fact]
        public void ComparingHigherWithLower_ShouldBeOne()
        {
            string name1 = "node12";
            string name2 = "node11";

            var comparer = new NameComparer();

            var result = comparer.Compare(name1, name2);

            // "node12" against "node11" must give exactly 1, so a comparer that returns a raw
            // difference would fail.
            Assert.Equal(1, result);
        }

        [Fact]
        public void ComparingLowerWithHigher_ShouldBeNegativeOne()
        {
            string name1 = "node11";
            string name2 = "node12";

            var comparer = new NameComparer();

            var result = comparer.Compare(name1, name2);

            Assert.Equal(-1, result);
        }

        [Fact]
        public void ComparingInvalidFormat_ShouldThrowFormatException()
        {
            string name1 = "node11";
            string name2 = "100100";

            var comparer = new NameComparer();

            // "100100" has only digits and no letter part like "node11", and the comparer must
            // reject it instead of ordering it.
            Assert.Throws<FormatException>(() => comparer.Compare(name1, name2));
        }
    }
}
