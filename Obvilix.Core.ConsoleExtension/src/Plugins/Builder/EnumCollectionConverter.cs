using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    /// <summary>
    /// IValueConverter to convert a Enum into a Key Value Pair of {Enum value, Description}
    /// </summary>
    public class EnumCollectionConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Converts to an IEnumerable of KeyValuePairs
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Enum
                .GetValues(value.GetType())
                .Cast<Enum>()
                .Select(e => new KeyValuePair<Enum,string>(e, e.Description()))
                .ToList();
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Provide the value.
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
