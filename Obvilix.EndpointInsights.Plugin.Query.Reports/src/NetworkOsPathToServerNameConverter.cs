/*
 * Used as a WPF binding converter, Convert strips every backslash from a string, so \\SRV01
 * becomes SRV01, and a null or non-string value yields null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    public class NetworkOsPathToServerNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string path = value as string;
            return path?.Replace(@"\", "");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
