/*
 * Tests NameComparer on names made of a text prefix followed by digits: equal names compare as 0,
 * a higher suffix as 1, a lower one as -1, and a name with no digits makes Compare throw a
 * FormatException whose message is "value".
 */
using System;
using FluentAssertions;
using RalveRel.UI.Core.Comparers;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.NameComparerTests
{
    public sealed class CompareTests
    {
        private readonly NameComparer _sut;

        public CompareTests()
        {
            _sut = new NameComparer();
        }

        [Fact]
        public void ComparingSameStrings_ShouldReturnZero()
        {
            const string @base = "math";
            var name = $"{@base}7136579";
            var result = _sut.Compare(name, name);
            result.Should().Be(0);
        }

        [Fact]
        public void ComparingHigherWithLower_ShouldBeOne()
        {
            const string @base = "ex";
            var high = $"{@base}123";
            // Both suffixes have three digits, and 123 exceeds 089 whether read as a number or as
            // text.
            var low = $"{@base}089";
            var result = _sut.Compare(high, low);
            result.Should().Be(1);
        }

        [Fact]
        public void ComparingLowerWithHigher_ShouldBeNegativeOne()
        {
            const string @base = "jackNicholson";
            // The suffixes 77777891 and 77777789 share their first five digits, so the order is
            // decided at the sixth.
            var high = $"{@base}77777891";
            var low  = $"{@base}77777789";
            var result = _sut.Compare(low,high);
            result.Should().Be(-1);
        }

        [Fact]
        public void ComparingInvalidFormat_ShouldThrowFormatException()
        {
            const string value= "forExampleThisValueIsInvalid";
            Action action = () => _sut.Compare(value, value);
            action.Should().Throw<FormatException>()
                .WithMessage("value");
        }
    }
}
