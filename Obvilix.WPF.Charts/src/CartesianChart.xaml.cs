/*
 * Counts the items of a bound collection in a grid of horizontal stacked rows. For each item,
 * reflection reads two properties: one gives the row label, the other gives the group, and each
 * group becomes one LiveCharts StackedRowSeries. Each cell holds how many items share that label
 * and group. A full rebuild through Update runs when Items, LabelProperty or EnumProperty change,
 * or when the collection resets. Collection adds and removes, and group changes reported through
 * INotifyPropertyChangedExtended, adjust single cells in place. Series, seriesDict, Labels and
 * chartVals must stay aligned: every series holds one value per label, at the index stored in
 * chartVals. Clicking a bar or a legend entry fills SelectedItems with the matching items.
 */
using LiveCharts;
using LiveCharts.Definitions.Series;
using LiveCharts.Wpf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.WPF.Charts
{
	/// <summary>
	/// Interaction logic for CartesianChart.xaml
	/// </summary>
	public partial class CartesianChart : UserControl
	{
		/// <summary>
		/// Title of the series chosen by the latest click; each rebuild resets it to null.
		/// </summary>
		private string selectedTitle;
        /// <summary>
        /// Keys each series by the ToString() of its raw group value, not by its display title, so
        /// later lookups use that same text.
        /// </summary>
        private Dictionary<string, StackedRowSeries> seriesDict { get; set; } = new Dictionary<string, StackedRowSeries>();
        /// <summary>
        /// Gives each label text its row index in Labels and in every series' Values, handed out in
        /// order of first appearance: labels "A" then "B" get 0 and 1.
        /// </summary>
        private Dictionary<string, int> chartVals { get; set; } = new Dictionary<string, int>();
        /// <summary>
        /// Row labels shown on the axis; position i matches index i in every series.
        /// </summary>
        public List<string> Labels { get; set; } = new List<string>();

        public CartesianChart()
		{
            this.InitializeComponent();
            // Binding the inner chart to this control lets the XAML reach Series, Labels,
            // Formatter and the axis titles.
            Chart.DataContext = this;
			Series = new SeriesCollection();
			Chart.Update(false, false);
            Chart.DataClick += Chart_DataClick;
            // By default, axis values are printed with plain ToString().
            Formatter = value => value.ToString();
            Chart.DisableAnimations = true;
        }

        public SeriesCollection Series { get; set; }

        public string XAxisTitle { get; set; }

        public string YAxisTitle { get; set; }

        public Func<double, string> Formatter { get; set; }

        /// <summary>
        /// Two-way by default; every new value runs ItemsPropertyChanged, which moves the handlers
        /// over and rebuilds the chart.
        /// </summary>
        public static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(IEnumerable), typeof(CartesianChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ItemsPropertyChanged));
        public IEnumerable Items
        {
            get { return (IEnumerable)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
        /// <summary>
        /// The caller supplies this list; clicks clear and refill it, and do nothing when it is
        /// null.
        /// </summary>
        public static DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof(IList), typeof(CartesianChart));
        public IList SelectedItems
        {
            get { return (IList)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }
        /// <summary>
        /// Set to the row label of the bar last clicked.
        /// </summary>
        public static DependencyProperty SelectedLabelProperty = DependencyProperty.Register("SelectedLabel", typeof(string), typeof(CartesianChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string SelectedLabel
        {
            get { return (string)GetValue(SelectedLabelProperty); }
            set { SetValue(SelectedLabelProperty, value); }
        }
        /// <summary>
        /// Set to the series title of the bar last clicked, which is the display title rather than
        /// the raw group text.
        /// </summary>
        public static DependencyProperty SelectedEnumValueProperty = DependencyProperty.Register("SelectedEnumValue", typeof(string), typeof(CartesianChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string SelectedEnumValue
        {
            get { return (string)GetValue(SelectedEnumValueProperty); }
            set { SetValue(SelectedEnumValueProperty, value); }
        }

        /// <summary>
        /// Name of the item property whose ToString() becomes the row label; changing it rebuilds
        /// the chart.
        /// </summary>
        public static DependencyProperty LabelPropertyProperty = DependencyProperty.Register("LabelProperty", typeof(string), typeof(CartesianChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, LabelPropertyChanged));
        public string LabelProperty
        {
            get { return (string)GetValue(LabelPropertyProperty); }
            set { SetValue(LabelPropertyProperty, value); }
        }
        /// <summary>
        /// Name of the item property that groups items into series; for enum values, a
        /// DisplayAttribute name becomes the legend title.
        /// </summary>
        public static DependencyProperty EnumPropertyProperty = DependencyProperty.Register("EnumProperty", typeof(string), typeof(CartesianChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, EnumPropertyChanged));
        public string EnumProperty
        {
            get { return (string)GetValue(EnumPropertyProperty); }
            set { SetValue(EnumPropertyProperty, value); }
        }
        /// <summary>
        /// 75 per label, or 200 when there are no labels; recomputed after each rebuild and after
        /// each collection change.
        /// </summary>
        public int? ChartHeight { get; set; }

        /// <summary>
        /// Unsubscribes the old collection and its items, subscribes the new ones, then rebuilds
        /// everything with the current property names.
        /// </summary>
        public static void ItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = d as CartesianChart;

            if (chart == null) return;

            var newItems = e.NewValue as IEnumerable;
            var oldItems = e.OldValue as IEnumerable;
            //subscribe to INotifyPropertyChanged
            if (oldItems != null)
            {
                foreach (var item in oldItems)
                {
                    if (item is INotifyPropertyChangedExtended inpc)
                    {
                        inpc.PropertyChangedExtended -= chart.Notify_PropertyChanged;
                    }
                }
            }
            // From here the variable holds the new collection, so its items get the group-change
            // handler.
            oldItems = e.NewValue as IEnumerable;
            if (oldItems != null)
            {
                foreach (var item in oldItems)
                {
                    if (item is INotifyPropertyChangedExtended inpc)
                    {
                        inpc.PropertyChangedExtended += chart.Notify_PropertyChanged;
                    }
                }
            }

            string labelPropertyName = d.GetValue(LabelPropertyProperty) as string;
            string enumPropertyName = d.GetValue(EnumPropertyProperty) as string;

            if (e.OldValue is INotifyCollectionChanged oldObsItems)
            {
                oldObsItems.CollectionChanged -= chart.Items_CollectionChanged;
            }
            if (e.NewValue is INotifyCollectionChanged newObsItems)
            {
                newObsItems.CollectionChanged += chart.Items_CollectionChanged;
            }

            Update(newItems, labelPropertyName, enumPropertyName, chart);
        }
        /// <summary>
        /// Updates counts incrementally. Each removed item lowers the cell at its label row in its
        /// group's series. Each added item creates its label row and series when missing, then
        /// raises its cell by one. A Reset carries no item lists, so it ends in a full rebuild.
        /// </summary>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    if (item is INotifyPropertyChangedExtended inpc)
                    {
                        inpc.PropertyChangedExtended -= Notify_PropertyChanged;
                    }

                    // Handlers are still detached above, but counts are only kept when both
                    // property names are set.
                    if (string.IsNullOrEmpty(LabelProperty) || string.IsNullOrEmpty(EnumProperty)) continue;

                    //Remove all items added to it
                    string labelPropertyName = this.GetValue(LabelPropertyProperty) as string;
                    string enumPropertyName = this.GetValue(EnumPropertyProperty) as string;

                    var label = item.GetType().GetProperty(labelPropertyName).GetValue(item).ToString();
                    var groupTitle = item.GetType().GetProperty(enumPropertyName).GetValue(item).ToString();
                    // The series is found by the ToString() of the group value, the same key used
                    // when the item was counted.
                    IList yVals = (IList)seriesDict[groupTitle].Values;

                    var idx = chartVals[label];
                    var val = (double)yVals[idx];
                    val--;
                    yVals[idx] = val;
                }
            }

            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is INotifyPropertyChangedExtended inpc)
                    {
                        // Removing before adding keeps a single subscription if the item was
                        // already subscribed.
                        inpc.PropertyChangedExtended -= Notify_PropertyChanged;
                        inpc.PropertyChangedExtended += Notify_PropertyChanged;
                    }

                    if (string.IsNullOrEmpty(LabelProperty) || string.IsNullOrEmpty(EnumProperty)) continue;

                    //add the new item
                    var groupValue = item.GetType().GetProperty(EnumProperty).GetValue(item);

                    if (groupValue.GetType().IsEnum)
                    {
                        var enumValueDisplay = groupValue.GetType().GetMember(groupValue.ToString()).First().GetCustomAttribute<DisplayAttribute>();
                        var enumValueBrush = groupValue.GetType().GetMember(groupValue.ToString()).First().GetCustomAttribute<ColorAttribute>();
                    }

                    string labelPropertyName = this.GetValue(LabelPropertyProperty) as string;
                    string enumPropertyName = this.GetValue(EnumPropertyProperty) as string;

                    string label = item.GetType().GetProperty(labelPropertyName).GetValue(item).ToString();
                    string title;

                    //check label already exists
                    if (!chartVals.ContainsKey(label))
                    {
                        // A new label takes the next free index, equal to the current count, so
                        // the third distinct label gets 2.
                        var prevLabelCount = chartVals.Count;

                        //if doesn't exist: 
                        //add label to each series with 0 in them, and 1 in the new label, save the label
                        foreach (ISeriesView series in Series)
                        {
                            var zero = (double)0;
                            ((IList)series.Values).Add(zero);
                        }
                        Labels.Add(label);
                        chartVals.Add(label, prevLabelCount);
                    }

                    title = item.GetType().GetProperty(enumPropertyName).GetValue(item).ToString();

                    if (!seriesDict.ContainsKey(title))
                    {
                        // A new series starts with one zero per known label, so its indexes match
                        // chartVals.
                        var chartValues = new ChartValues<double>();
                        foreach (var lb in Labels)
                        {
                            chartValues.Add(0);
                        }

                        var newSeries = new StackedRowSeries
                        {
                            Values = chartValues,
                            StackMode = StackMode.Values,
                            DataLabels = true,
                            Name = title,
                            Title = GetTitle(groupValue)
                        };

                        Series.Add(newSeries);
                        seriesDict.Add(title, newSeries);
                    }

                    IChartValues yVals = seriesDict[title].Values;
                    int chartIdx = chartVals[label];
                    // A series reaching here already has a value for every label, so this branch
                    // raises the existing cell.
                    if (yVals.Count > 0) //Item exists already
                    {
                        var val = (double)((IList)yVals)[chartIdx];
                        val++;
                        ((IList)yVals)[chartIdx] = val;
                    }
                    else
                    {
                        var val = (double)0;
                        ((IList)yVals).Add(val);
                    }
                }
            }

            //set height to # of groups
            ChartHeight = Labels.Count * 75;
            // With no labels the height would be 0, so a fixed 200 is used instead.
            if(ChartHeight == 0)
            {
                ChartHeight = 200;
            }

            // Reset gives no item lists, so the counts are rebuilt from the whole Items
            // collection.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Update(Items, LabelProperty, EnumProperty, this);
            }
        }
        /// <summary>
        /// Rebuilds with the new label property name and the current group property name.
        /// </summary>
        public static void LabelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = d as CartesianChart;

            if (chart == null) return;

            var items = d.GetValue(ItemsProperty) as IEnumerable;
            string labelPropertyName = e.NewValue as string;
            string enumPropertyName = d.GetValue(EnumPropertyProperty) as string;

            Update(items, labelPropertyName, enumPropertyName, chart);
        }
        /// <summary>
        /// Rebuilds with the new group property name and the current label property name.
        /// </summary>
        public static void EnumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = d as CartesianChart;

            if (chart == null) return;

            var items = d.GetValue(ItemsProperty) as IEnumerable;
            string enumPropertyName = e.NewValue as string;
            string labelPropertyName = d.GetValue(LabelPropertyProperty) as string;

            Update(items, labelPropertyName, enumPropertyName, chart);
        }

        /// <summary>
        /// Builds a legend title: for an enum member with a DisplayAttribute, its Name; otherwise
        /// the value's ToString(), so an enum member without the attribute shows its member name.
        /// </summary>
        private string GetTitle(object value)
        {
            var title = value?.ToString();
            var valueType = value.GetType();
            DisplayAttribute enumValueDisplay = null;

            if (valueType.IsEnum)
            {
                enumValueDisplay = value.GetType().GetMember(value.ToString()).First().GetCustomAttribute<DisplayAttribute>();
            }

            title = value.ToString();
            if (enumValueDisplay != null)
            {
                title = enumValueDisplay.Name;
            }

            return title;
        }

        /// <summary>
        /// Moves one item's count from its old group to its new one. It lowers the old group's cell
        /// at the item's label row, creates the new series when missing, then raises the new
        /// group's cell at the same row. The work runs through Dispatcher.Invoke so chart state is
        /// touched on the UI thread. An item no longer in Items has this handler detached instead.
        /// Only changes to the property named by EnumProperty change counts.
        /// </summary>
        private void Notify_PropertyChanged(object sender, PropertyChangedExtendedEventArgs e)
        {
            //UI element was created on a different thread
            this.Dispatcher.Invoke(() =>
            {
                if (Items == null || !Items.Cast<object>().Contains(sender))
                {
                    if (sender is INotifyPropertyChangedExtended inpc)
                    {
                        inpc.PropertyChangedExtended -= Notify_PropertyChanged;
                    }
                    return;
                }

                if (e.PropertyName == EnumProperty) //Enum
                {
                    // The ToString() forms of the old and new values are the keys into seriesDict.
                    string oldTitle = e.OldValue.ToString();
                    string newTitle = e.NewValue.ToString();

                    if (e.NewValue.GetType().IsEnum)
                    {
                        var x = e.NewValue.GetType().GetMember(e.NewValue.ToString()).First().GetCustomAttribute<ColorAttribute>();
                    }

                    string labelPropertyName = this.GetValue(LabelPropertyProperty) as string;
                    var label = sender.GetType().GetProperty(labelPropertyName).GetValue(sender).ToString();

                    //remove from old group
                    IList yVals = (IList)seriesDict[oldTitle].Values;

                    var idx = chartVals[label];
                    var val = (double)yVals[idx];
                    val--;
                    yVals[idx] = val;

                    //check to see if group series exists
                    if (!seriesDict.ContainsKey(newTitle))
                    {
                        var newSeries = new StackedRowSeries
                        {
                            Values = new ChartValues<double>(),
                            StackMode = StackMode.Values,
                            DataLabels = true,
                            Name = newTitle,
                            Title = GetTitle(e.NewValue)
                        };

                        var zero = (double)0;
                        // The new series is padded with one zero per label, so idx below is a
                        // valid position.
                        foreach (var lb in Labels)
                        {
                            ((IList)newSeries.Values).Add(zero);
                        }

                        Series.Add(newSeries);
                        seriesDict.Add(newTitle, newSeries);
                    }

                    IList yVals1 = (IList)seriesDict[newTitle].Values;

                    // The row index comes from the item's label, which is unchanged, so it is
                    // reused for the new group.
                    var val1 = (double)yVals1[idx];
                    val1++;
                    yVals1[idx] = val1;
                }
            });
        }

        private void Legend_LegendClicked(object sender, LegendClickEventArgs e)
        {
            // Passing -1 means no row, so every item in the clicked group is selected.
            UpdateSelectedItems(e.SeriesViewModel.Title, -1);
        }

        private void Chart_DataClick(object sender, ChartPoint chartPoint)
        {
            // The point's Key is its index in the series values, which is also its row index in
            // Labels.
            UpdateSelectedItems(chartPoint.SeriesView.Title, chartPoint.Key);
        }

        /// <summary>
        /// Clears SelectedItems, then refills it by matching each item's group display title
        /// against the clicked series title. That title is built the same way as in GetTitle, so
        /// the two match. A labelIndex of 0 or more also requires the item's label to match that
        /// row; -1 selects the whole group.
        /// </summary>
        private void UpdateSelectedItems(string title, int labelIndex)
        {
            if (SelectedItems == null) return;
            SelectedItems.Clear();

            if (string.IsNullOrEmpty(EnumProperty)) return;

            // Recorded even when no item matches.
            selectedTitle = title;
            if (labelIndex > -1)
            {
                string label = Labels[labelIndex].ToString();
                foreach (var item in Items)
                {
                    //check if selected
                    var value = item.GetType().GetProperty(EnumProperty).GetValue(item);
                    var valueType = value.GetType();
                    DisplayAttribute enumValueDisplay = null;

                    if (valueType.IsEnum)
                    {
                        enumValueDisplay = value.GetType().GetMember(value.ToString()).First().GetCustomAttribute<DisplayAttribute>();
                    }

                    var valueTitle = value.ToString();
                    if (enumValueDisplay != null)
                    {
                        valueTitle = enumValueDisplay.Name;
                    }

                    var itemLabel = item.GetType().GetProperty(LabelProperty).GetValue(item).ToString();
                    if (valueTitle == title && itemLabel == label)
                    {
                        SelectedItems.Add(item);
                    }
                }

                // Published only for bar clicks; a legend click leaves both values as they were.
                SelectedLabel = label;
                SelectedEnumValue = title;
            }
            else if (labelIndex == -1) //Selected Legend
            {
                foreach (var item in Items)
                {
                    //check if selected
                    var value = item.GetType().GetProperty(EnumProperty).GetValue(item);
                    var valueType = value.GetType();
                    DisplayAttribute enumValueDisplay = null;

                    if (valueType.IsEnum)
                    {
                        enumValueDisplay = value.GetType().GetMember(value.ToString()).First().GetCustomAttribute<DisplayAttribute>();
                    }

                    var valueTitle = value.ToString();
                    if (enumValueDisplay != null)
                    {
                        valueTitle = enumValueDisplay.Name;
                    }

                    if (valueTitle == title)
                    {
                        SelectedItems.Add(item);
                    }
                }
            }
        }

        //updates the series collection and adds to them
        private static void Update(IEnumerable items, string labelPropertyName, string enumPropertyName, CartesianChart instance)
        {
            // Empties all four aligned structures and the selection, so counting starts from zero.
            instance.Series.Clear();
            instance.seriesDict.Clear();
            instance.Labels.Clear();
            instance.chartVals.Clear();

            if (instance.SelectedItems != null)
            {
                instance.SelectedItems.Clear();
            }
            instance.selectedTitle = null;

            // When any input is missing, the chart is redrawn empty.
            if (items == null || string.IsNullOrEmpty(labelPropertyName) || string.IsNullOrEmpty(enumPropertyName))
            {
                instance.Chart.Update(false, false);
                return;
            }

            bool doUpdate = false;
            foreach (var item in items)
            {
                string label = item.GetType().GetProperty(labelPropertyName).GetValue(item).ToString();

                //check label already exists
                if (!instance.chartVals.ContainsKey(label))
                {
                    // The next free index, exactly as in the incremental path.
                    var prevLabelCount = instance.chartVals.Count;

                    //if doesn't exist: 
                    //add label to each series with 0 in them, and 1 in the new label, save the label
                    foreach (ISeriesView series in instance.Series)
                    {
                        var zero = (double)0;
                        ((IList)series.Values).Add(zero);
                    }
                    instance.Labels.Add(label);
                    instance.chartVals.Add(label, prevLabelCount);
                }

                // The group value's ToString() keys the series, while GetTitle supplies the shown
                // title.
                var groupValue = item.GetType().GetProperty(enumPropertyName).GetValue(item);
                string title = groupValue.ToString();

                if (!instance.seriesDict.ContainsKey(title))
                {
                    var chartValues = new ChartValues<double>();
                    foreach (var lb in instance.Labels)
                    {
                        chartValues.Add(0);
                    }

                    var newSeries = new StackedRowSeries
                    {
                        Values = chartValues,
                        StackMode = StackMode.Values,
                        DataLabels = true,
                        Name = title,
                        Title = instance.GetTitle(groupValue)
                    };

                    instance.Series.Add(newSeries);
                    instance.seriesDict.Add(title, newSeries);
                }

                // Example with items (A,X), (A,X), (B,Y): the first item gives X=[1] and the
                // second X=[2]. Adding B pads X to [2,0], then Y is created as [0,0] and becomes
                // [0,1].
                IChartValues yVals = instance.seriesDict[title].Values;
                int chartIdx = instance.chartVals[label];
                var val = (double)0;
                // Labels already holds this item's label, so a newly created series has at least
                // one value and this branch adds one.
                if (yVals.Count != 0) //Item exists already
                {
                    val = (double)((IList)yVals)[chartIdx];
                    val++;
                }
                //Always initialize a value even if you don't have the Enum yet
                ((IList)instance.seriesDict[title].Values)[instance.chartVals[label]] = val;

                // Records that at least one item was counted, so the chart is redrawn below.
                doUpdate = true;
            }

            //set height to # of groups
            instance.ChartHeight = instance.Labels.Count * 75;
            if (instance.ChartHeight == 0)
            {
                instance.ChartHeight = 200;
            }

            // An empty collection skips the redraw after the state has been cleared.
            if (doUpdate) { instance.Chart.Update(false, false); }
        }
    }
}
