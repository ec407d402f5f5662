/*
 * Lets a group of radio buttons bind to one enum property by comparing the bound value with the
 * enum name passed as the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ManageUwfProfiles
{
    public class EnumBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(parameter is string parameterString))
                return DependencyProperty.UnsetValue;

            if (!Enum.IsDefined(value.GetType(), value))
                return DependencyProperty.UnsetValue;

            object parameterValue = Enum.Parse(value.GetType(), parameterString);

            return parameterValue.Equals(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unchecking returns Binding.DoNothing so only the newly checked button writes its
            // name back; a true value parses the parameter into the target enum type.
            if (value is bool isChecked && !isChecked)
                return Binding.DoNothing;

            if (parameter is string parameterString)
                return Enum.Parse(targetType, parameterString);

            return DependencyProperty.UnsetValue;
        }
    }
}
