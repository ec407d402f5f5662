using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Obvilix.Core.Plugins.Base
{
    public static class JsonHelper
    {
        private static readonly Type[] _specialNumericTypes = new Type[]
        {
            typeof(ulong), typeof(uint), typeof(ushort), typeof(sbyte),
            typeof(long), typeof(int), typeof(short)
        };

        /// <summary>
        /// Converts a value as Json.NET deserialized it into an untyped dictionary (long, double, string,
        /// bool, JArray, JObject...) into the type an action parameter expects.
        /// </summary>
        public static object ConvertWeaklyTypedValue(object value, Type type)
        {
            if (value == null || type == null || type.IsInstanceOfType(value))
            {
                return value;
            }

            var targetType = Nullable.GetUnderlyingType(type) ?? type;

            if (targetType.IsEnum)
            {
                return value is string name ? Enum.Parse(targetType, name, true) : Enum.ToObject(targetType, value);
            }

            if (_specialNumericTypes.Contains(targetType) && value is IConvertible)
            {
                return Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
            }

            var token = value as JToken ?? JToken.FromObject(value);

            return token.ToObject(targetType);
        }
    }
}
