using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Tools;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Extensions
{
    /// <summary>
    /// Fills result classes from CIM instances and SQL rows: each writable property is read from the class property
    /// its <see cref="ObvilixClassPropertyAttribute"/> (else its DataMember or Column name, else its own name) names.
    /// </summary>
    public static class CimInstanceMapper
    {
        public static T MapTo<T>(this IObvilixCimInstance instance) where T : new()
        {
            return (T)MapTo(instance, typeof(T));
        }

        public static object MapTo(IObvilixCimInstance instance, Type type)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var property in instance)
            {
                values[property.Name] = property.Value;
            }

            // a WQL join answers one embedded instance per joined class: their properties count as the row's
            foreach (var joined in instance.Where(p => p.Value is IObvilixCimInstance && p.Name.StartsWith("SMS_", StringComparison.OrdinalIgnoreCase)).Select(p => (IObvilixCimInstance)p.Value).ToList())
            {
                foreach (var property in joined)
                {
                    if (!values.ContainsKey(property.Name))
                    {
                        values[property.Name] = property.Value;
                    }
                }
            }

            return Fill(type, values);
        }

        /// <summary>
        /// A property of an instance, or of one of the joined instances a WQL join answers.
        /// </summary>
        public static object Get(this IObvilixCimInstance instance, string name)
        {
            var property = instance[name];
            if (property != null)
            {
                return property.Value;
            }

            return instance.Select(p => p.Value).OfType<IObvilixCimInstance>().Select(joined => joined[name]).FirstOrDefault(p => p != null)?.Value;
        }

        public static object Fill(Type type, IDictionary<string, object> values)
        {
            var item = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                if (!values.TryGetValue(SourceName(property), out var value) || value == null || value is DBNull)
                {
                    continue;
                }

                try
                {
                    property.SetValue(item, ConvertValue(value, property.PropertyType));
                }
                catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException || exception is ArgumentException)
                {
                    // a value of another shape than the result class expects leaves the property unset
                }
            }

            return item;
        }

        public static string SourceName(PropertyInfo property)
        {
            return property.GetCustomAttribute<ObvilixClassPropertyAttribute>()?.Name
                ?? property.GetCustomAttribute<ColumnAttribute>()?.Name
                ?? property.GetCustomAttribute<DataMemberAttribute>()?.Name
                ?? property.Name;
        }

        public static object ConvertValue(object value, Type target)
        {
            if (value == null || value is DBNull)
            {
                return null;
            }

            var type = Nullable.GetUnderlyingType(target) ?? target;
            if (type.IsInstanceOfType(value))
            {
                return value;
            }

            if (value is IObvilixCimInstance embedded)
            {
                return type.IsClass && type != typeof(string) ? MapTo(embedded, type) : null;
            }

            if (type == typeof(string))
            {
                return value is IEnumerable list && !(value is string) ? string.Join(", ", list.Cast<object>()) : Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            if (type.IsArray || (type.IsGenericType && typeof(IEnumerable).IsAssignableFrom(type)))
            {
                var elementType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var source = value is IEnumerable enumerable && !(value is string) ? enumerable.Cast<object>() : new[] { value };
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
                foreach (var element in source)
                {
                    list.Add(ConvertValue(element, elementType));
                }

                if (type.IsArray)
                {
                    var array = Array.CreateInstance(elementType, list.Count);
                    list.CopyTo(array, 0);
                    return array;
                }

                return type.IsAssignableFrom(list.GetType()) ? list : Activator.CreateInstance(type, list);
            }

            if (type.IsEnum)
            {
                if (value is string text && !long.TryParse(text, out _))
                {
                    var named = type.GetFields(BindingFlags.Public | BindingFlags.Static)
                        .FirstOrDefault(f => string.Equals(f.GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>()?.Name, text, StringComparison.OrdinalIgnoreCase));
                    return named != null ? named.GetValue(null) : Enum.Parse(type, text.Replace(" ", ""), true);
                }

                return Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }

            if (type == typeof(DateTime) && value is string date)
            {
                return ParseDate(date);
            }

            if (type == typeof(bool) && !(value is string))
            {
                return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            }

            if (type == typeof(Guid))
            {
                return Guid.Parse(value.ToString());
            }

            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a CIM DATETIME (yyyymmddHHMMSS.mmmmmmsUUU) or any text DateTime understands.
        /// </summary>
        public static DateTime ParseDate(string text)
        {
            if (text.Length >= 21 && text[14] == '.' && (text[21] == '+' || text[21] == '-') &&
                DateTime.TryParseExact(text.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture, DateTimeStyles.None, out var local))
            {
                var offset = int.Parse(text.Substring(21), CultureInfo.InvariantCulture);
                return DateTime.SpecifyKind(local.AddMinutes(-offset), DateTimeKind.Utc).ToLocalTime();
            }

            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
