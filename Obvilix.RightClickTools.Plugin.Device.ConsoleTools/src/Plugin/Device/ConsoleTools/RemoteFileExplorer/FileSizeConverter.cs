/*
 * Formats a byte count for display by dividing by 1024 until it is below 1024 or reaches the
 * largest unit; for example, 1536 gives "1.5 KB".
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Plugin.Device.ConsoleTools.RemoteFileExplorer
{
    public class FileSizeConverter : IValueConverter
    {
        static readonly string[] Suffixes = { "B", "KB", "MB", "GB", "TB" };
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

                if (value == null) return string.Empty;

                // Anything whose text isn't a whole number, such as "1.5", passes through
                // unchanged.
                if (!long.TryParse(value.ToString(), out long bytes))
                    return value;

                if (bytes == 0) return ""; // Hide size for folders

                int i = 0;
                double dblSize = bytes;

                // The bound stops at TB, so a petabyte prints as "1024 TB", and negative values
                // skip the loop and keep "B".
                while (dblSize >= 1024 && i < Suffixes.Length - 1)
                {
                    dblSize /= 1024;
                    i++;
                }

                // Interpolation uses the thread's current culture, not the culture argument, for
                // the decimal separator.
                return $"{dblSize:0.##} {Suffixes[i]}";
          
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
