using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.CustomInputControls
{
    internal class TextLengthToWarningConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var warningLength = (int)values[0];
                var maxTextLength = (int)values[1];
                var errorLength = (int)values[2];
                var maxErrorTextLength = (int)values[3];
                var textToCheck = values[4] as string;
                var blockerRegEx = values[5] as string;
                var warningRegEx = values[6] as string;

                if (!string.IsNullOrEmpty(blockerRegEx) && !Regex.IsMatch(textToCheck, blockerRegEx))
                {
                    return "Error";
                }

                if (!string.IsNullOrEmpty(warningRegEx) && !Regex.IsMatch(textToCheck, warningRegEx))
                {
                    return "Warning";
                }

                if (string.IsNullOrEmpty(textToCheck) && (errorLength > 0) ||
                    (!string.IsNullOrEmpty(textToCheck) && ((textToCheck.Length < errorLength) ||
                    ((maxErrorTextLength > 0) && (textToCheck.Length > maxErrorTextLength)))))
                {
                    return "Error";
                }

                if (string.IsNullOrEmpty(textToCheck) && (warningLength > 0) ||
                    (!string.IsNullOrEmpty(textToCheck) && ((textToCheck.Length < warningLength) ||
                    ((maxTextLength > 0) && (textToCheck.Length > maxTextLength)))))
                {
                    return "Warning";
                }

                return "Success";
            }
            catch (Exception)
            {
            }
            return "Error";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
