/*
 * Turns a bound bool into one of two configurable opacities. For example, with TrueOpacity 1.0 and
 * FalseOpacity 0.4, false yields 0.4. A null or non-bool value makes the cast throw, and
 * converting back is not supported.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Node
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class BooleanOpacityConverter : IValueConverter
    {
        public double TrueOpacity { get; set; }
        public double FalseOpacity { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
            {
                return this.TrueOpacity;
            }
            else
            {
                return this.FalseOpacity;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
