using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Obvilix.RightClickTools.Common.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The enum value's [Display(Name)] text, else its name.
        /// </summary>
        public static string GetDisplayName(this Enum value)
        {
            return GetField(value)?.GetCustomAttribute<DisplayAttribute>()?.Name ?? value.ToString();
        }

        /// <summary>
        /// The enum value's [Description] text, else its name.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            return GetField(value)?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }

        private static FieldInfo GetField(Enum value)
        {
            var name = Enum.GetName(value.GetType(), value);
            return name != null ? value.GetType().GetField(name) : null;
        }
    }
}
