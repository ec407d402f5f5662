/*
 * Draws a stacked-row chart that counts bound items by two properties read through reflection. The
 * property named by LabelProperty picks the row (category), and the one named by EnumProperty
 * picks the stacked series. Update rebuilds all counts from Items. Items_CollectionChanged and
 * Notify_PropertyChanged then adjust single cells in place, which depends on chartVals, Labels and
 * every series' Values staying index-aligned. Clicking a bar or a legend entry refills
 * SelectedItems with the matching items. On enum values, DisplayAttribute can supply a series
 * title and ColorAttribute a fill.
 */
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using LiveCharts.Wpf.Charts.Base;
using LiveCharts.Configurations;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.WPF.Charts
{
    /// <summary>
    /// Interaction logic for CartesianChart.xaml
    /// </summary>
    public partial class CartesianChart : UserControl
    {
        /// <summary>
        /// Maps the ToString text of each series value seen to its series. Keys are the raw value
        /// text, not the display title, so lookups must use ToString of the item's value.
        /// </summary>
        private Dictionary<string, StackedRowSeries> seriesDict { get; set; } = new Dictionary<string, StackedRowSeries>();
        /// <summary>
        /// Maps each category label to its row index. That index is the same position in Labels and
        /// in every series' Values list, so all three must grow together.
        /// </summary>
        private Dictionary<string, int> chartVals { get; set; } = new Dictionary<string, int>();
        /// <summary>
        /// Row labels in first-seen order. A new label is appended, and its index is the label
        /// count before the append.
        /// </summary>
        public List<string> Labels { get; set; } = new List<string>();

        // Dependancy property. This can be assigned from xaml: i.e.  {Binding x}.
        private static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(IEnumerable), typeof(CartesianChart),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(ItemsPropertyChanged)));

        /// <summary>
        /// The chart never replaces this list. It clears and refills the bound instance in place,
        /// so selection has no effect while it is null.
        /// </summary>
        private static DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof(IList), typeof(CartesianChart));

        /// <summary>
        /// Set to the clicked row's label when a bar is clicked. Legend clicks leave it unchanged.
        /// </summary>
        private static DependencyProperty SelectedLabelProperty = DependencyProperty.Register("SelectedLabel", typeof(string), typeof(CartesianChart),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Receives the clicked series' title, which is the display name when the enum member has
        /// one, not the raw value text.
        /// </summary>
        private static DependencyProperty SelectedEnumValueProperty = DependencyProperty.Register("SelectedEnumValue", typeof(string), typeof(CartesianChart),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Name of the item property read by reflection for the row label. Setting it rebuilds the
        /// chart through LabelPropertyChanged.
        /// </summary>
        private static DependencyProperty LabelPropertyProperty = DependencyProperty.Register("LabelProperty", typeof(string), typeof(CartesianChart),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(LabelPropertyChanged)));

        /// <summary>
        /// Name of the item property read by reflection for the series value. Setting it rebuilds
        /// the chart, and per-item change events are acted on only when they name this property.
        /// </summary>
        private static DependencyProperty EnumPropertyProperty = DependencyProperty.Register("EnumProperty", typeof(string), typeof(CartesianChart),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(EnumPropertyChanged)));

        //Generates the series statistics from the items passed in. This method is executed when the items collection gets changed.
        public static void ItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            //Determine if DependencyObject is of type CartesianChart and populate items collections
            CartesianChart instance = d as CartesianChart;
            // Returns early when the owner is not a CartesianChart, since the handlers and state
            // below belong to an instance.
            if (instance == null)
                return;

            IEnumerable items = e.NewValue as IEnumerable;
            IEnumerable oldItems = e.OldValue as IEnumerable;

            //Unsubscribe from old items collection
            if (oldItems != null)
            {
                // Detaches the per-item handler from every item of the replaced collection, so
                // later changes to those items no longer move counts.
                foreach (object oldItem in oldItems)
                {
                    INotifyPropertyChangedExtended INotifyPropertyChangedExtended = (oldItem as INotifyPropertyChangedExtended);
                    if (INotifyPropertyChangedExtended != null)
                    {
                        INotifyPropertyChangedExtended.PropertyChangedExtended -= instance.Notify_PropertyChanged;
                    }
                }
            }
            // Points the loop below at the incoming collection so its items get attached.
            oldItems = e.NewValue as IEnumerable;
            //Subscribe to new items collection
            if (oldItems != null)
            {
                // Attaches to each new item that raises extended change events. These carry both
                // old and new values, which lets a count move from one series to another.
                foreach (object oldItem in oldItems)
                {
                    INotifyPropertyChangedExtended INotifyPropertyChangedExtended = oldItem as INotifyPropertyChangedExtended;
                    if (INotifyPropertyChangedExtended != null)
                    {
                        INotifyPropertyChangedExtended.PropertyChangedExtended += instance.Notify_PropertyChanged;
                    }
                }
            }


            //Determine if label and enum properties are set to proceed with subscription
            string labelProp = d.GetValue(LabelPropertyProperty) as string;
            string enumProp = d.GetValue(EnumPropertyProperty) as string;

            //Unsubscribe for event
            INotifyCollectionChanged oldInotify = e.OldValue as INotifyCollectionChanged;

            // Moves the collection-level handler from the old collection to the new one, so add
            // and remove notifications come only from the current Items.
            if (oldInotify != null)
            {
                oldInotify.CollectionChanged -= instance.Items_CollectionChanged;
            }

            //Subscribe to event
            INotifyCollectionChanged inotify = e.NewValue as INotifyCollectionChanged;

            if (inotify != null)
            {
                inotify.CollectionChanged += instance.Items_CollectionChanged;
            }

            // Rebuilds every count from scratch for the new collection, reading the stored label
            // and enum property names.
            Update(items, labelProp, enumProp, instance);
        }

        /// <summary>
        /// Applies incremental changes. Each removed item decrements its (label, value) cell. Each
        /// added item creates its row and series if needed, then increments its cell. A Reset
        /// rebuilds everything through Update. Removed items are located by their current property
        /// values, so their row and series must already be present in chartVals and seriesDict.
        /// </summary>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            //Replace in Old Items
            if (e.OldItems != null)
            {
                foreach (object newItem in e.OldItems)
                {
                    INotifyPropertyChangedExtended inotifyPropertyChanged = newItem as INotifyPropertyChangedExtended;
                    if (inotifyPropertyChanged != null)
                    {
                        // Removed items stop notifying the chart even when the counting below is
                        // skipped.
                        inotifyPropertyChanged.PropertyChangedExtended -= Notify_PropertyChanged;
                    }

                    // Without both property names there are no counts to adjust, so only the
                    // handler bookkeeping is done.
                    if (string.IsNullOrEmpty(LabelProperty) || string.IsNullOrEmpty(EnumProperty))
                        continue;

                    String categoryProp = this.GetValue(LabelPropertyProperty) as String;
                    String enumProp = this.GetValue(EnumPropertyProperty) as String;

                    //Access Value of the Property name provided in constructor
                    String newCategory = newItem.GetType().GetProperty(categoryProp).GetValue(newItem).ToString();

                    //Access Value of the Property name provided in constructor
                    var xEnum = newItem.GetType().GetProperty(enumProp).GetValue(newItem);
                    String newSeriesEnumVal = xEnum.ToString();


                    // Example: a removed item with label "A" (row 0) and value Open lowers Open's
                    // Values[0] from 3 to 2. The row and the series stay in place even when a
                    // count reaches zero.
                    var vals = (IList)seriesDict[newSeriesEnumVal].Values;
                    var spot = chartVals[newCategory];
                    var value = (double)vals[spot];
                    value--;
                    vals[spot] = value;
                }
            }

            //Insert New Items
            if (e.NewItems != null)
            {
                foreach (object newItem in e.NewItems)
                {
                    INotifyPropertyChangedExtended inotifyPropertyChanged = newItem as INotifyPropertyChangedExtended;
                    if (inotifyPropertyChanged != null)
                    {
                        // Detaching first means an item added again while still attached ends up
                        // with exactly one subscription.
                        inotifyPropertyChanged.PropertyChangedExtended -= Notify_PropertyChanged;
                        inotifyPropertyChanged.PropertyChangedExtended += Notify_PropertyChanged;
                    }

                    if (string.IsNullOrEmpty(LabelProperty) || string.IsNullOrEmpty(EnumProperty))
                        continue;

                    //Attempt to retrieve Enum Properties
                    #region Enum Property
                    object xEnum = newItem.GetType().GetProperty(EnumProperty).GetValue(newItem);

                    //Get Chart Annotations
                    DisplayAttribute display = GetDisplayAttribute(xEnum);
                    // Both attributes are read only from enum members. Any other value type yields
                    // null, so the series gets the default fill and the raw text title.
                    ColorAttribute color = GetColorAttribute(xEnum);
                    #endregion

                    //Access Value of the properties provided to the chart
                    #region Label Property
                    string categoryProp = this.GetValue(LabelPropertyProperty) as string;
                    string enumProp = this.GetValue(EnumPropertyProperty) as string;

                    //Access Value of the Property name provided in constructor
                    string newCategory = newItem.GetType().GetProperty(categoryProp).GetValue(newItem).ToString();

                    //Does the category label exist?
                    //No, add new row. Does enum exist?
                    //Yes, update count
                    //No, create enum.

                    //Yes, update count
                    //No, create count
                    if (!chartVals.ContainsKey(newCategory))
                    {
                        // The new row's index is the label count before adding. For example, three
                        // existing labels give index 3.
                        int count = chartVals.Count;

                        // Every existing series gets a zero cell here, so its Values stay aligned
                        // with Labels.
                        foreach (var value in Series)
                        {
                            double zero = 0;
                            value.Values.Add(zero);
                        }

                        // The chart height is recomputed through ChartLogic once the row count has
                        // grown.
                        Labels.Add(newCategory);
                        chartVals.Add(newCategory, count);

                        //Dynmaically Update Chart Height
                        ChartHeight = ChartLogic.CalculateHeight(Labels.Count);
                    }
                    #endregion

                    //Access Value of the Property name provided in constructor
                    #region Enum Logic
                    string newSeriesEnumVal = newItem.GetType().GetProperty(enumProp).GetValue(newItem).ToString();

                    //Title is likely the value, unless enum attribute exists to redefine naming conventions.
                    string title = newSeriesEnumVal;
                    // The DisplayAttribute name replaces the raw text only as the legend title.
                    // The dictionary key stays the raw text.
                    if (display != null)
                    {
                        title = display.Name;
                    }

                    //Does the enum value exist?
                    //Yes, update count
                    //No, add new series
                    if (!seriesDict.ContainsKey(newSeriesEnumVal))
                    {
                        // A new series starts with one zero per existing label, including a row
                        // just added above, so the increment below finds its cell.
                        ChartValues<double> zValues = new ChartValues<double>();

                        foreach (string labl in Labels)
                        {
                            zValues.Add(0);
                        }

                        StackedRowSeries stSeries = new StackedRowSeries
                        {
                            Values = zValues,
                            StackMode = StackMode.Values,
                            DataLabels = true,
                            Name = newSeriesEnumVal,
                            Title = title,
                        };

                        if (color != null)
                        {
                            stSeries.Fill = color.Brush;
                        }

                        // The series is added both to the collection the chart draws and to the
                        // lookup used by later count changes.
                        Series.Add(stSeries);
                        seriesDict.Add(newSeriesEnumVal, stSeries);
                    }

                    // Cast to the non-generic IList so a cell can be replaced by index.
                    var vals = (IList)seriesDict[newSeriesEnumVal].Values;
                    var spot = chartVals[newCategory];

                    // Example: the first item labeled "A" with value Open creates row 0 and a
                    // one-zero Open series. This step then raises Open's cell 0 from 0 to 1.
                    if (vals.Count > 0)
                    {
                        double existingVal = (double)vals[spot];
                        existingVal++;
                        vals[spot] = existingVal;
                    }
                    else
                    {
                        double val = 0;
                        vals.Add(val);
                    }
                    #endregion
                }
            }

            // A Reset carries no item lists, so the whole chart is rebuilt from the current Items.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Update(Items, LabelProperty, EnumProperty, this);
            }
        }

        /// <summary>
        /// Rebuilds from the current Items using the newly set label name together with the stored
        /// enum name.
        /// </summary>
        public static void LabelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CartesianChart instance = d as CartesianChart;

            if (instance == null)
                return;

            IEnumerable items = d.GetValue(ItemsProperty) as IEnumerable;
            string labelProp = e.NewValue as string;
            string enumProp = d.GetValue(EnumPropertyProperty) as string;

            Update(items, labelProp, enumProp, instance);
        }

        /// <summary>
        /// Rebuilds from the current Items using the newly set enum name together with the stored
        /// label name.
        /// </summary>
        public static void EnumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CartesianChart instance = d as CartesianChart;

            if (instance == null)
                return;

            IEnumerable items = d.GetValue(ItemsProperty) as IEnumerable;
            string enumProp = e.NewValue as string;
            string labelProp = d.GetValue(LabelPropertyProperty) as string;

            Update(items, labelProp, enumProp, instance);
        }

        /// <summary>
        /// Points the inner chart's data context at this control, so bindings inside it resolve
        /// against this control's properties. Series is created here because Update clears it
        /// without a null check.
        /// </summary>
        public CartesianChart()
        {
            InitializeComponent();

            this.Chart.DataContext = this;
            this.Series = new SeriesCollection();
            this.Chart.Update(false, false);
            // Bar clicks are routed to UpdateSelectedItems with the clicked point's row.
            this.Chart.DataClick += Chart_DataClick;

            this.Formatter = value => value.ToString();

            //Disable animations - causes chart to hang with large sizes.
            this.Chart.DisableAnimations = true;
        }

        /// <summary>
        /// These are plain properties without change notification. Series is itself an observable
        /// collection, so the chart follows its adds and clears.
        /// </summary>
        public SeriesCollection Series { get; set; }
        public string XAxisTitle { get; set; }
        public string YAxisTitle { get; set; }
        public Func<double, string> Formatter { get; set; }

        public IEnumerable Items
        {
            get => (IEnumerable)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public IList SelectedItems
        {
            get => (IList)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        public string SelectedLabel
        {
            get => (string)GetValue(SelectedLabelProperty);
            set => SetValue(SelectedLabelProperty, value);
        }

        public string SelectedEnumValue
        {
            get => (string)GetValue(SelectedEnumValueProperty);
            set => SetValue(SelectedEnumValueProperty, value);
        }

        public string LabelProperty
        {
            get => (string)GetValue(LabelPropertyProperty);
            set => SetValue(LabelPropertyProperty, value);
        }

        public string EnumProperty
        {
            get => (string)GetValue(EnumPropertyProperty);
            set => SetValue(EnumPropertyProperty, value);
        }

        /// <summary>
        /// Assigned by the counting code whenever a row is added. It raises no change notification
        /// of its own.
        /// </summary>
        public int? ChartHeight { get; set; }

        /// <summary>
        /// Get the description (string value) from a given enum value
        /// </summary>
        private string GetTitle(object value)
        {
            // Returns the DisplayAttribute name of an enum member, or otherwise the value's
            // ToString. A null value throws ArgumentNullException.
            if (value != null)
            {
                //Get Chart Annotations
                DisplayAttribute display = GetDisplayAttribute(value);

                //Title is likely the value, unless enum attribute exists to redefine naming conventions.
                string title = value.ToString();
                if (display != null)
                {
                    title = display.Name;
                }

                return title;
            }
            else
            {
                throw new ArgumentNullException("value", "Input object cannot be null.");
            }
        }

        /// <summary>
        /// Finds the enum member whose name equals the value's text and returns its ColorAttribute.
        /// Non-enum values and members without the attribute give null.
        /// </summary>
        private static ColorAttribute GetColorAttribute(Object value)
        {
            ColorAttribute result = null;

            // get attributes  
            if (value.GetType().IsEnum)
            {
                result = value.GetType().GetMember(value.ToString())[0].GetCustomAttribute<ColorAttribute>() as ColorAttribute;
            }

            return result;
        }

        /// <summary>
        /// Same lookup as GetColorAttribute, but for DisplayAttribute. Callers use its Name as the
        /// series or item title.
        /// </summary>
        private static DisplayAttribute GetDisplayAttribute(Object value)
        {
            DisplayAttribute result = null;

            // get attributes  
            if (value.GetType().IsEnum)
            {
                result = value.GetType().GetMember(value.ToString())[0].GetCustomAttribute<DisplayAttribute>() as DisplayAttribute;
            }

            return result;
        }

        ///<summary>
        ///Triggers when enum property is changed externally via property change extended.
        ///</summary>
        private void Notify_PropertyChanged(object sender, PropertyChangedExtendedEventArgs e)
        {
            // Dispatcher.Invoke runs the body synchronously on the control's thread, so the
            // collections bound to the chart are changed there whichever thread raised the item
            // event.
            Dispatcher.Invoke(() =>
            {
                //Items cleared from the collection are no longer tracked by the chart
                if (Items == null || !Items.Cast<object>().Contains(sender))
                {
                    ((INotifyPropertyChangedExtended)sender).PropertyChangedExtended -= Notify_PropertyChanged;
                    return;
                }

                // Only a change to the series property moves a count. Changes to the label
                // property or any other property are ignored here.
                if (e.PropertyName != EnumProperty)
                    return;

                //Remove old value property
                string oldValue = e.OldValue.ToString();
                // Example: an item in row "A" going from Open to Closed decrements Open's cell for
                // A and increments Closed's. The row total stays the same.
                string newValue = e.NewValue.ToString();
                string title = GetTitle(e.NewValue);
                ColorAttribute color = GetColorAttribute(e.NewValue);

                //Access Category Property name provided in constructor
                string catProp = this.GetValue(LabelPropertyProperty) as String;

                //Access Value of the Property name provided in constructor
                String desCat = sender.GetType().GetProperty(catProp).GetValue(sender).ToString();

                //Get Series and update usage count
                var vals = (IList)seriesDict[oldValue].Values;
                // The row comes from the item's current label, which must already be present in
                // chartVals.
                var spot = chartVals[desCat];
                var value = (double)vals[spot];
                value--;
                vals[spot] = value;

                //Add new value property
                //Does the value exist?
                //No, add new series
                if (!seriesDict.ContainsKey(newValue))
                {
                    // A series first seen through a value change is built as in Update,
                    // zero-filled to the current row count, so the increment below finds its cell.
                    StackedRowSeries stSeries = new StackedRowSeries
                    {
                        Values = new ChartValues<double>() { },
                        StackMode = StackMode.Values,
                        DataLabels = true,
                        Name = newValue,
                        Title = title,
                    };

                    double zero = 0;

                    foreach (string labl in Labels)
                    {
                        stSeries.Values.Add(zero);
                    }

                    // The fill comes from the new enum member's ColorAttribute when it has one.
                    if (color != null)
                    {
                        stSeries.Fill = color.Brush;
                    }

                    Series.Add(stSeries);
                    seriesDict.Add(newValue, stSeries);
                }

                vals = (IList)seriesDict[newValue].Values;
                spot = chartVals[desCat];
                value = (double)vals[spot];
                value++;
                vals[spot] = value;
            });
        }

        /// <summary>
        /// A legend click passes -1 as the row, which selects every item of that series regardless
        /// of label.
        /// </summary>
        private void Legend_LegendClicked(object sender, LegendClickEventArgs e)
        {
            UpdateSelectedItems(e.SeriesViewModel.Title, -1);
        }

        private void Chart_DataClick(object sender, ChartPoint chartPoint)
        {
            // chartPoint.Key is the point's index within its series, which is the row index in
            // Labels.
            UpdateSelectedItems(chartPoint.SeriesView.Title, chartPoint.Key);
        }

        /// <summary>
        /// Clears the bound selection, then adds the items whose display title matches the clicked
        /// series title. Titles are compared because series carry display text rather than raw
        /// values. With a row index, an item's label must also equal Labels[labelIndex]. Each click
        /// replaces the previous selection.
        /// </summary>
        private void UpdateSelectedItems(string title, int labelIndex)
        {
            if (SelectedItems == null)
                return;

            SelectedItems.Clear();

            // Without an enum property no item can be matched, so the selection stays empty.
            if (string.IsNullOrEmpty(EnumProperty))
                return;

            if (labelIndex > -1)
            {
                // The row index indexes Labels directly, so it relies on Labels matching the
                // chart's row order.
                string label = Labels[labelIndex];

                foreach (object item in Items)
                {
                    object xEnum = item.GetType().GetProperty(EnumProperty).GetValue(item);

                    //Get Chart Annotations
                    DisplayAttribute display = GetDisplayAttribute(xEnum);

                    //Title is likely the value, unless enum attribute exists to redefine naming conventions.
                    string itemTitle = xEnum.ToString();
                    if (display != null)
                    {
                        itemTitle = display.Name;
                    }

                    string itemLabel = item.GetType().GetProperty(LabelProperty).GetValue(item).ToString();

                    if (itemTitle == title && itemLabel == label)
                    {
                        SelectedItems.Add(item);
                    }
                }

                // Only bar clicks publish the label and series title. Two-way default bindings
                // push them back to bound sources.
                SelectedLabel = label;
                SelectedEnumValue = title;
            }
            else if (labelIndex == -1)
            {
                foreach (object item in Items)
                {
                    object xEnum = item.GetType().GetProperty(EnumProperty).GetValue(item);

                    //Get Chart Annotations
                    DisplayAttribute display = GetDisplayAttribute(xEnum);

                    //Title is likely the value, unless enum attribute exists to redefine naming conventions.
                    string itemTitle = xEnum.ToString();
                    if (display != null)
                    {
                        itemTitle = display.Name;
                    }

                    if (itemTitle == title)
                    {
                        SelectedItems.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Performs the full rebuild. It clears the series, the lookups, the labels and the
        /// selection, then counts each item into its (label, value) cell, adding rows and series
        /// the first time they appear. When items or either property name is missing, the chart is
        /// left empty. The chart is redrawn once at the end, and only when at least one item was
        /// counted.
        /// </summary>
        private static void Update(IEnumerable items, string labelPropertyName, string enumPropertyName, CartesianChart instance)
        {
            //Clear Series, Labels, Chart Values, Selected Items.
            instance.Series.Clear();
            instance.seriesDict.Clear();
            instance.Labels.Clear();
            instance.chartVals.Clear();

            // These locals refer to the same instances the control holds, so changes made through
            // them update the control's state.
            SeriesCollection SeriesView = instance.Series;
            Dictionary<string, int> chartVals = instance.chartVals;
            Dictionary<string, StackedRowSeries> seriesDict = instance.seriesDict;
            List<string> Labels = instance.Labels;

            if (instance.SelectedItems != null)
            {
                instance.SelectedItems.Clear();
            }

            //Clear Properties if Null or Empty, otherwise loop through items, create series, add logic
            if (items == null || string.IsNullOrEmpty(labelPropertyName) || string.IsNullOrEmpty(enumPropertyName))
            {
                // Redraws so that the cleared series disappear even though nothing is counted.
                instance.Chart.Update(false, false);
                return;
            }

            bool addedItems = false;

            foreach (var item in items)
            {
                #region Enum Property
                //Attempt to retrieve Enum Properties
                object xEnum = item.GetType().GetProperty(enumPropertyName).GetValue(item);

                DisplayAttribute display = GetDisplayAttribute(xEnum);
                ColorAttribute color = GetColorAttribute(xEnum);

                //Title is likely the value, unless enum attribute exists to redefine naming conventions.
                string title = xEnum.ToString();
                if (display != null)
                {
                    title = display.Name;
                }
                #endregion

                //Access Value of the Property name provided in constructor
                #region Label Property
                String category = item.GetType().GetProperty(labelPropertyName).GetValue(item).ToString(); ;

                //Does the category label exist?
                //No, add new row. Does enum exist?
                //Yes, update count
                //No, create enum.

                //Yes, update count
                //No, create count
                if (!chartVals.ContainsKey(category))
                {
                    // Example: items (A, Open), (B, Open), (A, Closed) give rows A=0 and B=1. Open
                    // gets a zero appended when B arrives and ends at [1,1]. Closed starts as
                    // [0,0] and ends at [1,0].
                    int count = chartVals.Count;

                    foreach (var value in instance.Series)
                    {
                        double zero = 0;
                        value.Values.Add(zero);
                    }

                    Labels.Add(category);
                    chartVals.Add(category, count);
                    // The height grows with the row count through ChartLogic.
                    instance.ChartHeight = ChartLogic.CalculateHeight(Labels.Count);
                }
                #endregion

                //Access Value of the Property name provided in constructor
                #region Enum Logic
                string seriesEnumVal = item.GetType().GetProperty(enumPropertyName).GetValue(item).ToString();

                //Does the enum value exist?
                //Yes, update count
                //No, add new series
                if (seriesDict.ContainsKey(seriesEnumVal) == false)
                {
                    ChartValues<double> zValues = new ChartValues<double>();

                    foreach (string labl in Labels)
                    {
                        zValues.Add(0);
                    }

                    StackedRowSeries stSeries = new StackedRowSeries
                    {
                        Values = zValues,
                        StackMode = StackMode.Values,
                        DataLabels = true,
                        Name = seriesEnumVal,
                        Title = title,
                    };

                    if (color != null)
                    {
                        stSeries.Fill = color.Brush;
                    }

                    SeriesView.Add(stSeries);
                    seriesDict.Add(seriesEnumVal, stSeries);
                }

                var vals = seriesDict[seriesEnumVal].Values;
                var spot = chartVals[category];
                double val = 0;

                if (vals.Count > 0)
                {
                    val = (double)vals[spot];
                    val++;
                }

                ((IList)seriesDict[seriesEnumVal].Values)[instance.chartVals[category]] = val;

                addedItems = true;
                #endregion
            }

            // An empty collection skips the redraw. The series were already cleared earlier in
            // this method.
            if (addedItems == true)
            {
                instance.Chart.Update(false, false);
            }
        }
    }
}
