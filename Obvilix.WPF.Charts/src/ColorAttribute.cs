/*
 * Attribute carrying a Brush parsed from a color string by WPF's BrushConverter, such as a color
 * name or hex code.
 */
using LiveCharts;
using LiveCharts.Wpf;
using System;
using System.Windows.Media;

namespace Obvilix.WPF.Charts
{
    public class ColorAttribute : Attribute
    {
        public System.Windows.Media.Brush Brush { get; set; }
        public ColorAttribute(string Color)
        {
            Brush = (SolidColorBrush)new BrushConverter().ConvertFrom(Color);
        }
    }

}
