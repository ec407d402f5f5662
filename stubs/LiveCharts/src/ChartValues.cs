// Stand-in for LiveCharts (core): the values of a series. Written from the callers in Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts (CartesianChart,
// EnumPieChart): they add values, read and write them by index through IList, and count them; charts redraw on
// CollectionChanged.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace LiveCharts
{
    /// <summary>The values of a series, of any value type.</summary>
    public interface IChartValues : IList, INotifyCollectionChanged
    {
    }

    /// <summary>An observable list of values of type <typeparamref name="T"/>.</summary>
    public class ChartValues<T> : ObservableCollection<T>, IChartValues
    {
    }
}
