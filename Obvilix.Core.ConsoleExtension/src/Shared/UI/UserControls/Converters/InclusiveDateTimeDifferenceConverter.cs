/*
 * Binding converter that turns a date into the count of calendar days from today through that
 * date, counting both ends. It is one-way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UserControls.Converters
{
    public class InclusiveDateTimeDifferenceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            // Anything that is not a boxed DateTime becomes null here and yields 0.
            var dateTime = value as DateTime?;

            if (dateTime.HasValue)
                return (dateTime.Value.Date - DateTime.Today).Days + 1;

            return 0;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
