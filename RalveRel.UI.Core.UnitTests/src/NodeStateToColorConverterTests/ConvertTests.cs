/*
 * Checks the WPF value converter that turns a NodeState into a SolidColorBrush for display. Each
 * test calls Convert in the IValueConverter argument order of value, target type, parameter and
 * culture, passing null for everything but the value. A new converter is built for each test,
 * since xUnit creates a fresh class instance per test and no fixture is shared here.
 */
using System.Windows;
using System.Windows.Data;

using AutoFixture.Xunit2;

using FluentAssertions;

using RalveRel.Enterprise.Common.Enums;
using RalveRel.UI.Core.Converters;

using Xunit;

namespace RalveRel.UI.Core.UnitTests.NodeStateToColorConverterTests
{
    public sealed class ConvertTests
    {
        private readonly NodeStateToColorConverter _sut;


        public ConvertTests()
        {
            _sut = new NodeStateToColorConverter();
        }


        [Theory]
        [AutoData]
        public void OpacityParameterNull_OpacityShouldBeSetToOne(NodeState state)
        {
            // AutoData supplies some NodeState value; with a null parameter the brush must be
            // fully opaque. The cast fails the test if the converter returns anything other than a
            // SolidColorBrush.
            var color = (System.Windows.Media.SolidColorBrush) _sut.Convert(state, null , null, null);

            color.Opacity.Should()
                .Be(1);
        }

        [Fact]
        public void ConvertingOtherTypeThanNodeState_ShouldReturnDoNothing()
        {
            // A boxed int is not a NodeState even though enums are backed by integers, so the
            // converter must return Binding.DoNothing, which tells WPF to leave the bound target
            // unchanged.
            var result = _sut.Convert(1, null , null, null);

            result.Should()
                .BeSameAs(Binding.DoNothing);
        }
        
        
        [Fact]
        public void ConvertingOfflineState_ShouldReturnRed()
        {
            // Zero is cast straight to NodeState; it is the Offline state, shown in red.
            var state = (NodeState) 0;
            
            var color = (System.Windows.Media.SolidColorBrush) _sut.Convert(state, null, null, null);

            // BeEquivalentTo compares the brush's Color struct with the named color by value.
            color.Color.Should()
                .BeEquivalentTo(System.Windows.Media.Colors.Red);
        }
        
        [Fact]
        public void ConvertingConfiguredState_ShouldReturnOrange()
        {
            var state = NodeState.Configured;
            
            var color = (System.Windows.Media.SolidColorBrush) _sut.Convert(state, null, null, null);

            color.Color.Should()
                .BeEquivalentTo(System.Windows.Media.Colors.Orange);
        }
        
        [Fact]
        public void ConvertingOnlineState_ShouldReturnGreen()
        {
            var state = NodeState.Online;
            
            var color = (System.Windows.Media.SolidColorBrush) _sut.Convert(state, null, null, null);

            color.Color.Should()
                .BeEquivalentTo(System.Windows.Media.Colors.Green);
        }
    }
}
