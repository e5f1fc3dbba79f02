/*
 * Tests NodeStateToColorConverter.Convert. A null opacity argument sets opacity to 1.0. A value
 * that is not a NodeState returns the BindNothing constant. Each tested NodeState maps to a fixed
 * ARGB hex string. Outside a Setup, Moq's It.IsAny returns default(T), so these calls pass null
 * for the opacity, the Type and the last argument.
 */
using System;

using AutoFixture;
using AutoFixture.Xunit2;

using Moq;

using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Common.NodeModels;
using RalveRel.UI.Core.NodeStateToColorConverter;
using RalveRel.UI.Core.UnitTests.Fixtures;

using Xunit;

namespace RalveRel.UI.Core.UnitTests.NodeStateToColorConverterTests
{

    public sealed class ConvertTests
    {
        [Theory]
        [AutoData]
        public void OpacityParameterNull_OpacityShouldBeSetToOne(NodeState state)
        {
            // Do runs Convert on the built instance before Create returns it, so the instance can
            // be inspected afterwards.
            var result = (NodeStateToColorConverter)new AutoFixtureOnly()
                .AutoFixture
                .Build<NodeStateToColorConverter>()
                .Do(sut =>
                    sut.Convert(state, 
                            new Mock<IConvertTo>().Object, 
                            It.IsAny<double?>(), 
                            It.IsAny<Type>(), 
                            It.IsAny<double?>()))
                .Create();

            // HELPER_Opacity records the opacity Convert used, and with a null opacity it must be
            // 1.0.
            Assert.Equal(1.0, result.HELPER_Opacity);
        }

        [Fact]
        public void ConvertingOtherTypeThanNodeState_ShouldReturnBindNothing()
        {
            var sut = new NodeStateToColorConverter();

            var result = sut.Convert(
                null, 
                new Mock<IConvertTo>().Object, 
                It.IsAny<double?>(),
                It.IsAny<Type>(), 
                It.IsAny<double?>());

            // Assert.Same checks that the very BindNothing instance comes back, not just an equal
            // value.
            Assert.Same(RalveRel.UI.Core.Constants.BindNothing, result);
        }

        [Fact]
        public void ConvertingIncorrectState_ShouldReturnRed()
        {
            var sut = new NodeStateToColorConverter();

            var result = sut.Convert(
                NodeState.LEFT_NET,
                new Mock<IConvertTo>().Object,
                It.IsAny<double?>(),
                It.IsAny<Type>(),
                It.IsAny<double?>());

            // According to the test name this string is red. It is compared as an exact string, so
            // case and the leading alpha pair FF both matter.
            Assert.Equal("#FFF35832", result);
        }

        [Fact]
        public void ConvertingCorrectAndUnsyncState_ShouldReturnOrange()
        {
            var sut = new NodeStateToColorConverter();

            var result = sut.Convert(
                NodeState.CORRECT_NOT_IN_SYNC,
                new Mock<IConvertTo>().Object,
                It.IsAny<double?>(),
                It.IsAny<Type>(),
                It.IsAny<double?>());

            // According to the test name this is orange, and it must not match the green used for
            // a node in sync.
            Assert.Equal("#FFFF8C00", result);
        }

        [Fact]
        public void ConvertingCorrectAndSyncState_ShouldReturnGreen()
        {
            var sut = new NodeStateToColorConverter();

            var result = sut.Convert(
                NodeState.CORRECT_AND_IN_SYNC,
                new Mock<IConvertTo>().Object,
                It.IsAny<double?>(),
                It.IsAny<Type>(),
                It.IsAny<double?>());

            // According to the test name this is green, the color for a node that is correct and
            // in sync.
            Assert.Equal("#FF009500", result);
        }
    }
}
