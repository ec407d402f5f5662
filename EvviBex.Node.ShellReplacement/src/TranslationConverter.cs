/*
 * Turns bound values into display text for WPF bindings by looking them up in GlobalResources.
 * Convert picks a branch by the kind of value. Strings and enum values go straight to
 * GetTranslation. An enum Type becomes a dictionary from translated member name to underlying
 * number. A value implementing ICollection<T> becomes one comma-separated string of translated
 * items. GetTranslation tries a Display attribute first, then the value's own text as a resource
 * key, and finally the plain text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using Obvilix.Core.Plugins.Base.GlobalResources;

namespace EvviBex.Node.ShellReplacement
{
    internal class TranslationConverter: IValueConverter
    {
        public virtual object? Convert(object? value, Type targetType, object parameter, CultureInfo culture)
        {
            if(null == value)
                return null;
            if(value is string)
                return GetTranslation(value.ToString());
            if(value is Enum)
                return GetTranslation(value);
            if (value is Type enumType)
            {
                if (enumType.IsEnum)
                {
                    var type = Enum.GetUnderlyingType(enumType);

                    // The dictionary is built by reflection because its value type must match the
                    // enum's underlying type, such as int or byte; dynamic lets ContainsKey and
                    // Add be called on it.
                    dynamic target = Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(typeof(string), type));

                    var enums = Enum.GetNames(enumType);

                    foreach (var e in enums)
                    {
                        var underlyingValue = System.Convert.ChangeType(Enum.Parse(enumType, e), type);

                        var translation = GetTranslation(e);

                        // When two members translate to the same text, only the first is kept,
                        // since Add would throw on a duplicate key.
                        if (!(target.ContainsKey(translation)))
                        {
                            target.Add(translation, underlyingValue);
                        }
                    }

                    return target;
                }
            }
            else if (this.IsGenericList(value.GetType()))
            {
                IList list;
                try
                {
                    list = (IList)value;
                }
                catch
                {
                    return value?.ToString();
                }
                // An empty collection gives an empty string, which also keeps the Remove below
                // from getting a negative length.
                if (list.Count == 0)
                {
                    return "";
                }

                string joinedTranslations = "";
                foreach (var item in (IList)value)
                {
                    joinedTranslations += GetTranslation(item.ToString()) + ", ";
                }
                // Drops the trailing separator: items A and B build "A, B, " and return "A, B".
                return (joinedTranslations.Remove(joinedTranslations.Length - 2));
            }

            // Any other value, including a Type that is not an enum, is returned unchanged.
            return value;
        }
        public object ConvertBack(object? value, Type targetType, object parameter, CultureInfo culture)
        {
            // Always throws, so bindings using this converter must only flow from source to
            // target.
            throw new System.NotImplementedException();
        }

        public static string GetTranslation(object value)
        {

            string result = string.Empty;
            // For an enum value this finds the member's public static field, which carries any
            // Display attribute.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (null != fi)
            {
                DisplayAttribute attribute = fi?.GetCustomAttributes(false).OfType<DisplayAttribute>().SingleOrDefault();
                if (attribute != null)
                {

                    result = global::Obvilix.Core.Plugins.Base.GlobalResources.GlobalResources.ResourceManager.GetString(attribute.Name);
                    // The Display Name is used as a resource key; if the resource is missing or
                    // blank, the Name itself is shown.
                    result = string.IsNullOrWhiteSpace(result) ? attribute.Name : result;

                }
            }
            if (string.IsNullOrWhiteSpace(result))
            {
                // Reached when there is no field, no attribute or only a blank result; a value Foo
                // with no resource named Foo returns "Foo".
                result = global::Obvilix.Core.Plugins.Base.GlobalResources.GlobalResources.ResourceManager.GetString(value.ToString());
                result = string.IsNullOrWhiteSpace(result) ? value.ToString() : result;
            }

            return result;
        }

        public bool IsGenericList(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            foreach (Type @interface in type.GetInterfaces())
            {
                if (@interface.IsGenericType && (@interface.GetGenericTypeDefinition() == typeof(ICollection<>)))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
