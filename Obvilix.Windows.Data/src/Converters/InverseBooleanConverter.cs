using System;
using System.Globalization;
using System.Windows.Data;

namespace Obvilix.Windows.Data.Converters
{
    /// <summary>
    /// Binds a bool to its negation (e.g. IsEnabled to a view model's Executing).
    /// </summary>
    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }
}
