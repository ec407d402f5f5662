/*
 * Converts between a list of strings or integers and one block of text holding one item per line,
 * so a list can be edited in a text field. Convert joins the items with the platform newline.
 * ConvertBack splits the text and builds a list whose element type GetElementType picks from the
 * binding's target type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    public class StringToListConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IEnumerable<string> list)
                return string.Join(Environment.NewLine, list);

            if (value is IEnumerable<int> intList)
                return string.Join(Environment.NewLine, intList);

            // Any other value falls back to its ToString text, and null becomes an empty string.
            return value?.ToString() ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString() ?? string.Empty;

            // Commas also separate items, so "a, b\r\nc" gives a, b and c; the CR/LF pair leaves
            // empty pieces that RemoveEmptyEntries drops, and Where drops pieces that held only
            // spaces.
            var items = text.Split(new[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(t => t.Trim())
                            .Where(t => !string.IsNullOrWhiteSpace(t))
                            .ToList();

            var elementType = GetElementType(targetType);

            if (elementType == typeof(string))
                return items;

            if (elementType == typeof(int))
            {
                var ints = new List<int>();
                foreach (var item in items)
                {
                    // Entries that don't parse, such as "x" or a number too large for int, are
                    // skipped rather than failing the binding, so "1, x, 3" gives 1 and 3.
                    if (int.TryParse(item, NumberStyles.Integer, culture, out var i))
                        ints.Add(i);
                }
                return ints;
            }

            // Any other element type still receives the list of strings.
            return items;
        }

        private static Type GetElementType(Type targetType)
        {
            if (targetType == typeof(IEnumerable<string>) || targetType == typeof(List<string>))
                return typeof(string);

            if (targetType == typeof(IEnumerable<int>) || targetType == typeof(List<int>))
                return typeof(int);

            // Other generic targets use their first type argument, e.g. ICollection<int> gives
            // int; null or non-generic targets fall back to string.
            return targetType?.IsGenericType == true
                ? targetType.GetGenericArguments().FirstOrDefault() ?? typeof(string)
                : typeof(string);
        }
    }
}
