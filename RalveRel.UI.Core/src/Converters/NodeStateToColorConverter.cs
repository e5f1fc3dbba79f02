/*
 * Turns a node state into a brush for one-way bindings, with the converter parameter as the brush
 * opacity; red, orange and green states get matching colours.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Data;
using RalveRel.Enterprise.Common.Enums;

#nullable disable


namespace RalveRel.UI.Core.Converters
{
    public class NodeStateToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A missing parameter means full opacity, 1.
            if (parameter == null)
            {
                parameter = 1;
            }

            if (value is NodeState ns)
            {
                // The parameter is parsed with the invariant culture, so "0.5" reads the same
                // whatever the system's decimal separator.
                if (double.TryParse(parameter.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out double opacityParam))
                {
                    // Any state other than the three listed gets a white brush, which keeps its
                    // default opacity and ignores the parameter.
                    return ns switch
                    {
                        NodeState.Red => new SolidColorBrush(Colors.Red) { Opacity = opacityParam },
                        NodeState.Orange => new SolidColorBrush(Colors.Orange) { Opacity = opacityParam },
                        NodeState.Green => new SolidColorBrush(Colors.Green) { Opacity = opacityParam },
                        _ => new SolidColorBrush(Colors.White),
                    };
                }
            }

            // Reached when the value is not a NodeState or the parameter is not a number; the
            // binding then leaves the target's current value unchanged.
            return Binding.DoNothing;
        }

        /// <summary>
        /// Converting a brush back to a state is not supported, so bindings using this converter
        /// must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
