using System;
using System.Globalization;

namespace Obvilix.RightClickTools.Common.Extensions
{
    public static class DateExtensions
    {
        /// <summary>
        /// A registry install date ("yyyyMMdd") as the culture's short date; text in any other form comes back as it is.
        /// </summary>
        public static string ToFormattedDate(this string date)
        {
            if (string.IsNullOrWhiteSpace(date))
                return date;

            if (DateTime.TryParseExact(date.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed))
                return parsed.ToString("d", CultureInfo.CurrentCulture);

            return date;
        }
    }
}
