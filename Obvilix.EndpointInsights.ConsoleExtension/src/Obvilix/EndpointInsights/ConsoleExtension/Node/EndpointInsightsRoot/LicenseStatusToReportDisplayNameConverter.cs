/*
 * Turns a bound Report into its display text, adding a sample suffix when the report is unlicensed
 * and its icon name does not start with "Report"; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
namespace Obvilix.EndpointInsights.ConsoleExtension.Node.EndpointInsightsRoot
{
    public class LicenseStatusToReportDisplayNameConverter : IValueConverter
        {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var report = value as Report;
            // Example: DisplayName "Inventory", EiLicense false, ReportIcon "Chart" gives
            // "Inventory - Sample Report"; with EiLicense true it gives "Inventory".
            if (report.EiLicense == true || report.ReportIcon.StartsWith("Report"))
            {
                return report.DisplayName;
            }
            else
            {
                return report.DisplayName + " - Sample Report";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        }
    }
