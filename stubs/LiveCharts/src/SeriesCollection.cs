// Stand-in for LiveCharts (core): the series a chart shows. Written from the callers in Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts (Add, Remove, Clear,
// index, enumerate); charts redraw on CollectionChanged.
using System.Collections.ObjectModel;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class SeriesCollection : ObservableCollection<ISeriesView>
    {
    }
}
