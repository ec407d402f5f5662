using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Inputs
{
    /// <summary>
    /// Value converter for vertical scrollbars.  Converts the orientation for the corresponding legend container and disables the vertical scrollbar if vertical on the container.
    /// </summary>
    public class OrientationToVerticalScrollbarVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((Orientation)value == Orientation.Vertical)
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
