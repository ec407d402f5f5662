// Stand-in for LiveCharts (core): the point a user clicked on a chart, handed to DataClick handlers. Written from the
// callers in Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts (SeriesView, Key).
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class ChartPoint
    {
        public ChartPoint(ISeriesView seriesView, int key)
        {
            SeriesView = seriesView;
            Key = key;
        }

        /// <summary>The series the point belongs to.</summary>
        public ISeriesView SeriesView { get; }

        /// <summary>Index of the point's value in the series' values.</summary>
        public int Key { get; }
    }

    /// <summary>Handler of a chart's DataClick event.</summary>
    public delegate void DataClickHandler(object sender, ChartPoint chartPoint);
}
