/*
 * WPF value converter that maps each NodeState to a fixed brush (Up green, Down red, Unconnected
 * gray) and maps those brushes back to states.
 */
using RalveRel.Enterprise.Common.Enums;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace RalveRel.UI.Core.Converters
{
    public class NodeStateToColorConverter : IValueConverter
    {
        /// <summary>
        /// Anything that is not one of the three states passes through unchanged instead of
        /// becoming a brush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
        {
            NodeState.Up => Brushes.Green,
            NodeState.Down => Brushes.Red,
            NodeState.Unconnected => Brushes.Gray,
            _ => value
        };

        /// <summary>
        /// Compares with Equals against the static Brushes instances; any other value passes
        /// through unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value switch
        {
            _ when Equals(value, Brushes.Green) => NodeState.Up,
            _ when Equals(value, Brushes.Red) => NodeState.Down,
            _ when Equals(value, Brushes.Gray) => NodeState.Unconnected,
            _ => value
        };
    }
}
