using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Inputs
{
    /// <summary>
    /// Value converter for horizontal scrollbars.  Converts the orientation for the corresponding legend container and disables the horizontal scrollbar if horizontal on the container.
    /// </summary>
    public class OrientationToHorizontalScrollbarVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((Orientation)value == Orientation.Horizontal)
            {
                return ScrollBarVisibility.Disabled;
            }

            return ScrollBarVisibility.Auto;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
