using System;
using System.Linq;
using System.ComponentModel;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    /// <summary>
    /// A Helper Class to pull the description property from the Enum
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Gets the description of the Enum value if available, otherwise type name
        /// </summary>
        /// <param name="e">The Enum</param>
        /// <returns></returns>
        public static string Description(this Enum e)
        {
            return (e.GetType()
                .GetField(e.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false)
                .FirstOrDefault() as DescriptionAttribute)?.Description ?? e.ToString();
        }
    }
}
