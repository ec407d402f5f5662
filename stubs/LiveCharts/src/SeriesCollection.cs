// Stand-in for LiveCharts (core): the series a chart shows. Written from the callers in 074/140 (Add, Remove, Clear,
// index, enumerate); charts redraw on CollectionChanged.
using System.Collections.ObjectModel;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class SeriesCollection : ObservableCollection<ISeriesView>
    {
    }
}
