using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Obvilix.Core.Plugins.Base.GlobalResources;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    /// <summary>
    /// Shows a name (an enum value's Display name, or the value itself) as its text in the shared resources; the
    /// name itself where the resources hold none.
    /// </summary>
    public class TranslationConverter : IValueConverter
    {
        public static string GetTranslation(object value)
        {
            if (value == null)
                return null;

            var name = value.ToString();
            var display = value.GetType().GetField(name)?.GetCustomAttributes(false).OfType<DisplayAttribute>().SingleOrDefault();
            if (display != null)
                name = display.Name;

            var text = GlobalResources.ResourceManager.GetString(name);
            return string.IsNullOrWhiteSpace(text) ? name : text;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => GetTranslation(value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
