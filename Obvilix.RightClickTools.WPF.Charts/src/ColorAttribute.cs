/*
 * Tags enum members with a brush converted from a color string by WPF's BrushConverter. The chart
 * uses that brush as the series fill.
 */
using System;
using System.Windows.Media;

namespace Obvilix.RightClickTools.WPF.Charts
{
    public class ColorAttribute : System.Attribute
    {
        public Brush Brush { get; set; }

        public ColorAttribute(string Color)
        {
            var brushConverter = new BrushConverter();
            Brush = (SolidColorBrush)brushConverter.ConvertFrom(Color);
        }
    }
}
