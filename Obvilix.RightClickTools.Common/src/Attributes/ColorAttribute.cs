using System;

namespace Obvilix.RightClickTools.Common.Attributes
{
    /// <summary>
    /// Marks an enum value with its colour (a "#rrggbb" text) for the dashboards' charts and legends.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ColorAttribute : Attribute
    {
        public ColorAttribute(string color)
        {
            Color = color;
        }

        public string Color { get; }
    }
}
