/*
 * Converts between ShellReplacementData.WindowStyle values and their names so a style can be shown
 * and edited as text.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using EvviBex.Models;

namespace EvviBex.Node.ShellReplacement
{
    /// <summary>
    /// Converts the WindowStyle to and from its string representation.
    /// </summary>
    public class WindowStyleToStringConverter : IValueConverter
    {
        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a WindowStyle; the cast throws for anything else.
            return ((ShellReplacementData.WindowStyle)value).ToString();
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Matching is exact and case-sensitive.
            switch (value?.ToString())
            {
                case "Normal":
                    return ShellReplacementData.WindowStyle.Normal;
                case "Maximized":
                    return ShellReplacementData.WindowStyle.Maximized;
                case "Minimized":
                    return ShellReplacementData.WindowStyle.Minimized;
                case "Hidden":
                    return ShellReplacementData.WindowStyle.Hidden;
                default:
                    // Null or any unknown text, such as "maximized", falls back to Normal.
                    return ShellReplacementData.WindowStyle.Normal;
            }
        }
    }
}
