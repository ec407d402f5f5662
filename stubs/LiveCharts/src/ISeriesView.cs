// Stand-in for LiveCharts (core): what a chart reads from a series. Written from the callers in Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts (Title,
// Values).
namespace LiveCharts.Definitions.Series
{
    public interface ISeriesView
    {
        string Title { get; }

        IChartValues Values { get; }
    }
}
