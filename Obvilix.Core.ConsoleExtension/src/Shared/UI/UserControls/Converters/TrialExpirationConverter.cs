/*
 * Binding converter that shows a trial's expiry date as a range starting fourteen days earlier. It
 * uses three-letter month names from the current culture and is one-way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UserControls.Converters
{
    public class TrialExpirationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var expirationDateTime = value as DateTime?;
            if (expirationDateTime.HasValue)
            {
                // Start is exactly 14 days before expiry, so the range can cross months: an expiry
                // of 10 March 2023 gives a start of 24 February.
                var trialStart = expirationDateTime.Value.AddDays(-14);
                // The month name comes from CurrentCulture, not the culture argument, and only its
                // first three characters are kept.
                var startDate = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(trialStart.Month).Substring(0, 3);
                var endDate = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(expirationDateTime.Value.Month).Substring(0, 3);
                // Only the expiry year is printed, for example "Feb 24 - Mar 10, 2023".
                return string.Format("{0} {1} - {2} {3}, {4}", startDate, trialStart.Day, endDate, expirationDateTime.Value.Day, expirationDateTime.Value.Year);
            }
            // Null or non-date input produces null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
