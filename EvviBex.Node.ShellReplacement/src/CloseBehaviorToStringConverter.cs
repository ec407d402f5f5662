/*
 * Converts ApplicationCloseBehavior values to display text and back for WPF bindings.
 * GetTranslation builds the text by reading the enum member's DisplayAttribute and using its Name
 * as a key into GlobalResources, falling back to the Name itself. If that gives nothing, it uses
 * the member name as the key, and then the bare member name. ConvertBack reverses this by
 * translating every enum value in turn and returning the first one whose text matches.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Data;

using EvviBex.Models;
using Obvilix.Core.Plugins.Base.GlobalResources;

namespace EvviBex.Node.ShellReplacement
{
    public class CloseBehaviorToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ApplicationCloseBehavior closeBehavior)
            {
                return GetTranslation(closeBehavior);
            }

            // Values that are not an ApplicationCloseBehavior pass through unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var valueAsString = value?.ToString();

            foreach (ApplicationCloseBehavior item in Enum.GetValues(typeof(ApplicationCloseBehavior)))
            {
                if (valueAsString == GetTranslation(item))
                {
                    return item;
                }
            }

            // Text that matches no translation maps to the enum's zero value rather than failing.
            return default(ApplicationCloseBehavior);
        }

        public static string GetTranslation(object value)
        {
            var result = string.Empty;
            var type = value.GetType();
            // An undefined enum value's ToString is a number such as "5", so no field is found and
            // only the fallback below runs.
            var member = type.GetField(value.ToString());
            if (member != null)
            {
                var displayDescriptionAttribute = member?.GetCustomAttributes(false).OfType<System.ComponentModel.DataAnnotations.DisplayAttribute>().SingleOrDefault();
                if (displayDescriptionAttribute != null)
                {
                    // The DisplayAttribute Name acts as a resource key; an empty lookup shows the
                    // Name text itself.
                    result = GlobalResources.ResourceManager.GetString(displayDescriptionAttribute.Name);
                    result = string.IsNullOrWhiteSpace(result) ? displayDescriptionAttribute.Name : result;
                }
            }

            if (string.IsNullOrWhiteSpace(result))
            {
                // This is the last fallback: the member name is used as a resource key, and then
                // as the text itself.
                result = GlobalResources.ResourceManager.GetString(value.ToString());
                result = string.IsNullOrWhiteSpace(result) ? value.ToString() : result;
            }

            return result;
        }
    }
}
