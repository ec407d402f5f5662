/*
 * Draws a LiveCharts pie chart with one slice for each distinct value of a named property across a
 * bound item collection. Each slice keeps its count in a single ObservableValue. Its title is the
 * enum member's Display name, or else the value's ToString text. Update rebuilds every slice
 * whenever Items or EnumProperty changes. After that, collection change events and extended
 * property change events adjust the counts one at a time. Clicking a slice or a legend entry fills
 * SelectedItems with the items whose title matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using LiveCharts;
using LiveCharts.Configurations;
using LiveCharts.Defaults;
using LiveCharts.Wpf;

namespace Obvilix.RightClickTools.WPF.Charts
{
    /// <summary>
    /// Interaction logic for EnumPieChart.xaml
    /// </summary>
    public partial class EnumPieChart : UserControl
    {
        
        /// <summary>
        /// The chart's DataContext is this control, so the chart's bindings read Series and the
        /// other properties from here. Series is a plain property without change notification. It
        /// is created once, and later code only changes the contents of that same collection. The
        /// custom legend replaces the default so that legend clicks can select items, and its
        /// height is capped at 150.
        /// </summary>
        public EnumPieChart()
        {
            InitializeComponent();
            
            Chart.DataContext = this;
            Series = new SeriesCollection();
            Chart.Update();
            Chart.DataClick += Chart_DataClick;

            EnumPieChartLegend legend = new EnumPieChartLegend();
            legend.LegendClicked += Legend_LegendClicked;
            Chart.ChartLegend = legend;
            Chart.ChartLegend.MaxHeight = 150;
        }

        /// <summary>
        /// A legend click selects items using the same title matching as a slice click.
        /// </summary>
        private void Legend_LegendClicked(object sender, LegendClickEventArgs e)
        {
            UpdateSelectedItems(e.SeriesViewModel.Title);
        }

        private void Chart_DataClick(object sender, ChartPoint chartPoint)
        {
            UpdateSelectedItems(chartPoint.SeriesView.Title);
        }

        /// <summary>
        /// Clears and refills the list the caller supplied rather than assigning a new one, so a
        /// bound list sees the Clear and Add calls. Titles are computed exactly as Update computes
        /// slice titles. For example, if an enum member Low carries Display(Name = "Minor"),
        /// clicking the "Minor" slice selects every item whose property is Low. If no list is
        /// bound, nothing happens. If no property name is set, the list is left empty.
        /// </summary>
        private void UpdateSelectedItems(string title)
        {
            if (SelectedItems == null)
                return;

            SelectedItems.Clear();

            if (string.IsNullOrEmpty(EnumProperty))
                return;

            foreach(object item in Items)
            {
                // The property is looked up on each item's runtime type, not on a shared declared
                // type.
                object value = item.GetType().GetProperty(EnumProperty).GetValue(item);
                DisplayAttribute attribut = GetDisplayAttribute(value);

                string itemTitle = value.ToString();
                if (attribut is DisplayAttribute)
                    itemTitle = attribut.Name;

                if (itemTitle == title)
                    SelectedItems.Add(item);
            }

            
        }

        #region Dependency Properties
        /// <summary>
        /// This is the source collection, and it binds two-way by default. Its change callback
        /// moves the event subscriptions to the new collection and rebuilds the chart.
        /// </summary>
        public IEnumerable Items
        {
            get { return (IEnumerable)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
        public static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(IEnumerable),
            typeof(EnumPieChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(ItemsPropertyChanged)));

        /// <summary>
        /// Registered without metadata, so assigning a new list does not trigger a rebuild. The
        /// control only clears and fills whatever list it holds.
        /// </summary>
        public IList SelectedItems
        {
            get { return (IList)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }
        public static DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof(IList), typeof(EnumPieChart));

        /// <summary>
        /// The name of the property read by reflection on every item to group the items. Changing
        /// it rebuilds all slices.
        /// </summary>
        public string EnumProperty
        {
            get { return (string)GetValue(EnumPropertyProperty); }
            set { SetValue(EnumPropertyProperty, value); }
        }
        public static DependencyProperty EnumPropertyProperty = DependencyProperty.Register("EnumProperty", typeof(string),
            typeof(EnumPieChart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(EnumPropertyChanged)));

        /// <summary>
        /// Defaults to 0.0 and binds two-way by default.
        /// </summary>
        public double InnerRadius
        {
            get { return (double)GetValue(InnerRadiusProperty); }
            set { SetValue(InnerRadiusProperty, value); }
        }
        public static DependencyProperty InnerRadiusProperty = DependencyProperty.Register("InnerRadius", typeof(double),
            typeof(EnumPieChart), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        #endregion

        /// <summary>
        /// Update and the incremental handlers all change this one instance.
        /// </summary>
        public SeriesCollection Series { get; set; }

        #region Dependency Properties Callbacks
        /// <summary>
        /// Moves the per-item PropertyChangedExtended handlers and the CollectionChanged handler
        /// from the old value to the new one, then rebuilds from the new items. Detaching from the
        /// old value first keeps a replaced collection or its items from still changing this
        /// chart's counts.
        /// </summary>
        public static void ItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var instance = d as EnumPieChart;
            if (instance == null)
                return;

            var newItems = e.NewValue as IEnumerable;
            var oldItems = e.OldValue as IEnumerable;

            if (oldItems != null)
            {
                foreach (var item in oldItems)
                {
                    var itemExtended = item as INotifyPropertyChangedExtended;
                    if (itemExtended != null)
                        itemExtended.PropertyChangedExtended -= instance.Notify_PropertyChanged;
                }
            }

            // oldItems is reused here to hold the new value, so from this point it refers to the
            // new items.
            if ((oldItems = e.NewValue as IEnumerable) != null)
            {
                foreach (var item in oldItems)
                {
                    var newextended = item as INotifyPropertyChangedExtended;
                    if (newextended != null)
                        newextended.PropertyChangedExtended += instance.Notify_PropertyChanged;
                }
            }

            // Reads the current property name directly, because only Items changed in this call.
            String enumProperty = d.GetValue(EnumPropertyProperty) as String;

            var oldCollection = e.OldValue as INotifyCollectionChanged;
            if (oldCollection != null)
                oldCollection.CollectionChanged -= instance.Items_CollectionChanged;

            var newCollection = e.NewValue as INotifyCollectionChanged;
            if (newCollection != null)
                newCollection.CollectionChanged += instance.Items_CollectionChanged;

            Update(newItems, enumProperty, instance);
        }

        /// <summary>
        /// Adjusts the counts item by item. A removed item lowers its slice's count, and the slice
        /// is dropped when the count reaches zero. An added item raises an existing slice's count
        /// or creates a new slice with count 1. A Replace or Move event runs both branches. A Reset
        /// event lists no items, so the whole chart is rebuilt from Items instead.
        /// </summary>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(e.OldItems != null) // Remove
            {
                foreach(var item in e.OldItems)
                {
                    INotifyPropertyChangedExtended itemExtended = item as INotifyPropertyChangedExtended;
                    if (itemExtended != null)
                        itemExtended.PropertyChangedExtended -= Notify_PropertyChanged;

                    if (string.IsNullOrEmpty(EnumProperty))
                        continue;

                    // The title is computed the same way as in Update, so it matches the title of
                    // the slice that counted this item.
                    object value = item.GetType().GetProperty(EnumProperty).GetValue(item);
                    DisplayAttribute attribut = GetDisplayAttribute(value);

                    string title = value.ToString();
                    if (attribut is DisplayAttribute)
                        title = attribut.Name;

                    // The loop breaks right after Series.Remove so that enumeration does not
                    // continue over the modified collection.
                    foreach(var series in Series)
                    {
                        if(series.Title == title && series.Values != null && series.Values.Count > 0)
                        {
                            var currentValue = series.Values[0] as ObservableValue;
                            currentValue.Value -= 1;
                            if (currentValue.Value <= 0)
                                Series.Remove(series);
                            break;
                        }
                    }
                }
            }

            if (e.NewItems != null) // Add
            {
                foreach (var item in e.NewItems)
                {
                    INotifyPropertyChangedExtended itemExtended = item as INotifyPropertyChangedExtended;
                    if (itemExtended != null)
                    {
                        // Removing before adding means an item that already held one subscription
                        // still ends up with only one.
                        itemExtended.PropertyChangedExtended -= Notify_PropertyChanged;
                        itemExtended.PropertyChangedExtended += Notify_PropertyChanged;
                    }

                    if (string.IsNullOrEmpty(EnumProperty))
                        continue;

                    object value = item.GetType().GetProperty(EnumProperty).GetValue(item);
                    DisplayAttribute attribut = GetDisplayAttribute(value);
                    ColorAttribute colorAttribute = GetColorAttribute(value);

                    string title = value.ToString();
                    if (attribut is DisplayAttribute)
                        title = attribut.Name;

                    bool found = false;

                    // Only the first slice with a matching title is incremented.
                    foreach (var series in Series)
                    {
                        if (series.Title == title && series.Values != null && series.Values.Count > 0)
                        {
                            (series.Values[0] as ObservableValue).Value += 1;
                            found = true;
                            break;
                        }
                    }

                    // A title with no slice yet gets a new slice starting at count 1. It takes its
                    // fill from the value's ColorAttribute when the value has one.
                    if (!found)
                    {
                        PieSeries newSeries = new PieSeries
                        {
                            Title = title,
                            Values = new ChartValues<ObservableValue> { new ObservableValue(1) },
                            DataLabels = true
                        };
                        if (colorAttribute != null)
                            newSeries.Fill = colorAttribute.Brush;
                        Series.Add(newSeries);
                    }
                }
            }

            // Update also clears the selection and redraws the chart.
            if (e.Action == NotifyCollectionChangedAction.Reset)
                Update(Items, EnumProperty, this);
        }

        /// <summary>
        /// Uses the same title rule as elsewhere: the Display name if the enum member has one,
        /// otherwise ToString. A null value throws ArgumentNullException.
        /// </summary>
        private string GetTitle(object value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value), $"Input object cannot be null.");

            string title = value.ToString();
            DisplayAttribute attribut = GetDisplayAttribute(value);

            if (attribut is DisplayAttribute)
                title = attribut.Name;

            return title;
        }

        /// <summary>
        /// Reads the attribute from the enum field whose name is the value's ToString text. For a
        /// value that is not an enum it returns null, so the slice keeps the chart's default fill.
        /// </summary>
        private static ColorAttribute GetColorAttribute(Object value)
        {
            ColorAttribute attribut = null;
            if (value.GetType().IsEnum)
                attribut = value.GetType().GetMember(value.ToString())[0].GetCustomAttribute<ColorAttribute>();
            return attribut;
        }

        /// <summary>
        /// For a value that is not an enum it returns null, so its title falls back to ToString.
        /// </summary>
        private static DisplayAttribute GetDisplayAttribute(Object value)
        {
            DisplayAttribute attribut = null;
            if (value.GetType().IsEnum)
                attribut = value.GetType().GetMember(value.ToString())[0].GetCustomAttribute<DisplayAttribute>();
            return attribut;
        }

        /// <summary>
        /// Rebuilds the chart from the current Items, grouped by the new property name.
        /// </summary>
        public static void EnumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var instance = d as EnumPieChart;
            if (instance == null)
                return; 

            IEnumerable items = d.GetValue(ItemsProperty) as IEnumerable;
            string enumProperty = e.NewValue as string;

            Update(items, enumProperty, instance);
        }

        /// <summary>
        /// Rebuilds everything. It clears all slices and the selection, then walks the items once.
        /// The first item with a given title creates a slice with count 1, and later items with
        /// that title increment it. For example, items with the values A, B, A leave the dictionary
        /// as {A:0, B:1} and the slices as A=2, B=1. Chart.Update(false, false) runs on both exits,
        /// so the chart redraws even when there is nothing to show.
        /// </summary>
        private static void Update(IEnumerable items, string propertyName, EnumPieChart instance)
        {
            instance.Series.Clear();

            // Fix for selected items
            if (instance.SelectedItems != null)
            {
                instance.SelectedItems.Clear();
            }

            if (items == null || string.IsNullOrEmpty(propertyName))
            {
                instance.Chart.Update(false, false);
                return;
            }

            // Maps each title to its index in Series. The indexes hold because Series was cleared
            // above and this loop only appends to it.
            Dictionary<string, int> OutList = new Dictionary<string, int>();
            int index = 0;

            foreach (var item in items)
            {
                var value = item.GetType().GetProperty(propertyName).GetValue(item);
                DisplayAttribute attribut = GetDisplayAttribute(value);
                ColorAttribute colorAttribute = GetColorAttribute(value);

                string title = value.ToString();

                if (attribut is DisplayAttribute)
                    title = attribut.Name;

                if (!OutList.ContainsKey(title))
                {
                    PieSeries newSeries = new PieSeries()
                    {
                        Title = title,
                        Values = new ChartValues<ObservableValue> { new ObservableValue(1) },
                        DataLabels = true
                    };
                    if (colorAttribute != null)
                        newSeries.Fill = colorAttribute.Brush;
                    instance.Series.Add(newSeries);

                    OutList.Add(title, index);
                    index++;
                }
                else
                {
                    (instance.Series[OutList[title]].Values[0] as ObservableValue).Value++;
                }
            }

            instance.Chart.Update(false, false);
        }

        #endregion

        #region Notify Callback

        /// <summary>
        /// When an item changes the grouped property, one count moves from the old value's slice to
        /// the new value's slice. A sender no longer found in Items detaches its own handler and
        /// changes nothing. If the old and new values give the same title, that slice gains one and
        /// loses one, so its count does not change. Slices that reach zero are collected and
        /// removed after the loop, because Series cannot be changed while it is being enumerated.
        /// </summary>
        private void Notify_PropertyChanged(object sender, PropertyChangedExtendedEventArgs e)
        {
            if (e.PropertyName != EnumProperty)
                return;

            bool isCurrentItem = false;
            if (Items != null)
                foreach (object current in Items)
                    if (ReferenceEquals(current, sender)) { isCurrentItem = true; break; }
            if (!isCurrentItem)
            {
                INotifyPropertyChangedExtended staleItem = sender as INotifyPropertyChangedExtended;
                if (staleItem != null)
                    staleItem.PropertyChangedExtended -= Notify_PropertyChanged;
                return;
            }

            // Both values must be non-null, because GetTitle throws on null.
            string oldValue = GetTitle(e.OldValue);
            string newValue = GetTitle(e.NewValue);
            ColorAttribute colorAttribut = GetColorAttribute(e.NewValue);

            bool found = false;
            List<PieSeries> itemsToRemove = new List<PieSeries>();

            foreach(var item in Series)
            {
                if(item.Values != null && item.Values.Count > 0)
                {

                    if (item.Title == newValue) // Add one more item to the new enum
                    {
                        (item.Values[0] as ObservableValue).Value += 1;
                        found = true;
                    }

                    if (item.Title == oldValue) // Remove one more item to the old enum
                    {
                        // This one is empty remove it
                        var currentValue = (item.Values[0] as ObservableValue);
                        currentValue.Value -= 1;
                        if (currentValue.Value <= 0)
                        {
                            itemsToRemove.Add(item as PieSeries);
                        }
                            
                    }
                }
            } // foreach

            foreach(var itemToRemove in itemsToRemove)
            {
                Series.Remove(itemToRemove);
            }
            

            // The new value had no slice yet, so one is created with count 1 and the new value's
            // color.
            if(!found) // Enum not in chart yet
            {
                PieSeries newSeries = new PieSeries
                {
                    Title = newValue,
                    Values = new ChartValues<ObservableValue> { new ObservableValue(1) },
                    DataLabels = true
                };
                if (colorAttribut != null)
                    newSeries.Fill = colorAttribut.Brush;
                Series.Add(newSeries);
            }
        }

        #endregion

    }

    /// <summary>
    /// Property change arguments that also carry the previous and new values. The chart needs both
    /// to know which slice to decrement and which to increment.
    /// </summary>
    public class PropertyChangedExtendedEventArgs : System.ComponentModel.PropertyChangedEventArgs
    {

        public virtual object OldValue { get; private set; }
        public virtual object NewValue { get; private set; }

        public PropertyChangedExtendedEventArgs(string propertyName, object oldValue, object newValue)
            : base(propertyName)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
    }
    /// <summary>
    /// Items implement this so the chart follows changes to their grouped property. Raisers supply
    /// the old and new values in PropertyChangedExtendedEventArgs.
    /// </summary>
    public interface INotifyPropertyChangedExtended
    {
        event PropertyChangedExtendedEventHandler PropertyChangedExtended;
    }

    // Delegate declaration.
    public delegate void PropertyChangedExtendedEventHandler(object sender, PropertyChangedExtendedEventArgs e);
}
