// Stand-in for LiveCharts.Wpf: the series the callers in Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts create (PieSeries, StackedRowSeries) with the
// properties they set (Title, Values, DataLabels, Fill, Name, StackMode). A chart draws them.
using System.Windows.Media;
using LiveCharts.Definitions.Series;

namespace LiveCharts.Wpf
{
    /// <summary>What the series share.</summary>
    public abstract class Series : ISeriesView
    {
        public string Title { get; set; }

        public IChartValues Values { get; set; }

        /// <summary>Whether the chart writes each value on the chart.</summary>
        public bool DataLabels { get; set; }

        /// <summary>Brush the series is drawn with; when null the chart picks one from its palette.</summary>
        public Brush Fill { get; set; }

        public string Name { get; set; }
    }

    /// <summary>A slice of a pie chart; its size is the sum of its values.</summary>
    public class PieSeries : Series
    {
    }

    /// <summary>One series of a horizontal stacked bar chart; value i is its part of row i.</summary>
    public class StackedRowSeries : Series
    {
        public StackMode StackMode { get; set; }
    }
}
