using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Inputs
{
    internal class TextLengthToWarningConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                int minLength = (int)values[0];
                int maxLength = (int)values[1];
                int minWarningLength = (int)values[2];
                int maxWarningLength = (int)values[3];
                string currentText = values[4] as string;
                bool isNullable = (bool)values[5];
                string validationRegex = values[6] as string;

                if (!string.IsNullOrEmpty(validationRegex) && !Regex.IsMatch(currentText, validationRegex))
                    return "Error";

                if (isNullable && currentText.Length == 0)
                    return "Success";

                if ((string.IsNullOrEmpty(currentText) && minWarningLength > 0) || (!string.IsNullOrEmpty(currentText) && (currentText.Length < minWarningLength || (maxWarningLength > 0 && currentText.Length > maxWarningLength))))
                {
                    return "Error";
                }
                else if ((string.IsNullOrEmpty(currentText) && minLength > 0) || (!string.IsNullOrEmpty(currentText) && (currentText.Length < minLength || (maxLength > 0 && currentText.Length > maxLength))))
                {
                    return "Warning";
                }

                return "Success";
            }
            catch (Exception)
            {
                return "Error";
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
