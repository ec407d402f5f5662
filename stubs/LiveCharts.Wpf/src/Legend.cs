// Stand-in for LiveCharts.Wpf: the legend contract. Written from the legends in Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts (EnumPieChartLegend implements
// IChartLegend, shows Series as a list of SeriesViewModel bound to Title, Fill, Stroke, StrokeThickness). The chart
// fills Series each time it draws.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public interface IChartLegend : INotifyPropertyChanged
    {
        List<SeriesViewModel> Series { get; set; }
    }

    /// <summary>How a series is drawn, for the legend.</summary>
    public class SeriesViewModel
    {
        public string Title { get; set; }

        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }
    }
}
