/*
 * Draws a pie with one slice for each distinct value of a named property across a collection of
 * items, sized by how many items share that value. A slice's label is the enum member's Display
 * name when it has one, otherwise the value's ToString(), and a Color attribute on the member sets
 * the slice fill. Changing Items, changing EnumProperty or resetting the collection rebuilds
 * Series through Update. Added and removed items, and items raising PropertyChangedExtended,
 * instead adjust the existing counts. Clicking a slice or a legend entry refills SelectedItems
 * with the items carrying that slice's label.
 */
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using LiveCharts.Wpf.Charts.Base;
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
  /// PieChart that auto-generated legend based on an enum type.
  /// 
  /// Display attribute is used as part of ToString() to create the name.
  /// 
  /// Color attribute is used to set the color of the pie piece based on the enum value.
  /// </summary>
  public partial class EnumPieChart : UserControl
  {
    /// <summary>
    /// Changing Items moves the collection and per-item event subscriptions from the old value to
    /// the new one, then rebuilds the series.
    /// </summary>
    public static DependencyProperty ItemsProperty = DependencyProperty.Register(
      nameof(Items),
      typeof(IEnumerable),
      typeof(EnumPieChart),
      new FrameworkPropertyMetadata(
          default(IEnumerable),
          FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
          ItemsPropertyChanged));

    /// <summary>
    /// Has no change callback and is never created here; clicks only clear and refill a list
    /// supplied by the binding, and do nothing while it is null.
    /// </summary>
    public static DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
      nameof(SelectedItems),
      typeof(IList),
      typeof(EnumPieChart));

    /// <summary>
    /// Name of the property read by reflection from each item; changing it rebuilds the series
    /// using the current Items.
    /// </summary>
    public static DependencyProperty EnumPropertyProperty = DependencyProperty.Register(
      nameof(EnumProperty),
      typeof(string),
      typeof(EnumPieChart),
      new FrameworkPropertyMetadata(
          default(string),
          FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
          EnumPropertyChanged));

    /// <summary>
    /// Has no change callback; this code only stores the value.
    /// </summary>
    public static DependencyProperty InnerRadiusProperty = DependencyProperty.Register(
      nameof(InnerRadius),
      typeof(double),
      typeof(EnumPieChart),
      new FrameworkPropertyMetadata(
          default(double),
          FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public IEnumerable Items
    {
      get { return (IEnumerable)GetValue(ItemsProperty); }
      set { SetValue(ItemsProperty, value); }
    }

    public IList SelectedItems
    {
      get { return (IList)GetValue(SelectedItemsProperty); }
      set { SetValue(SelectedItemsProperty, value); }
    }

    public string EnumProperty
    {
      get { return (string)GetValue(EnumPropertyProperty); }
      set { SetValue(EnumPropertyProperty, value); }
    }

    public double InnerRadius
    {
      get { return (double)GetValue(InnerRadiusProperty); }
      set { SetValue(InnerRadiusProperty, value); }
    }

    /// <summary>
    /// Holds one series per label; the handlers change this instance in place and never replace it.
    /// </summary>
    public SeriesCollection Series { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="EnumPieChart" /> class.
    /// </summary>
    public EnumPieChart()
    {
      InitializeComponent();
      // Lets bindings on Chart resolve against this control's properties, such as Series.
      Chart.DataContext = this;

      // Update and the change handlers dereference Series without a null check.
      Series = new SeriesCollection();

      Chart.Update();
      Chart.DataClick += Chart_DataClick;

      // Replaces the chart's legend so that legend clicks go through the same selection logic as
      // slice clicks.
      EnumPieChartLegend e = new EnumPieChartLegend();
      e.LegendClicked += Legend_LegendClicked;

      Chart.ChartLegend = e;
      // Caps the legend at 150 device-independent pixels tall.
      Chart.ChartLegend.MaxHeight = 150;
    }

    /// <summary>
    /// A series title equals the label of the items it counts, so the title is enough to find them.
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
    /// Title of the last clicked slice; Update resets it to null.
    /// </summary>
    private string selectedTitle;

    /// <summary>
    /// Clears SelectedItems before checking EnumProperty, so with no property name a click only
    /// empties the selection. The label test repeats Update's rule so it matches series titles. For
    /// example, with values Open, Closed, Open, clicking "Open" selects the first and third items.
    /// </summary>
    void UpdateSelectedItems(string title)
    {
      if (SelectedItems == null) return;

      SelectedItems.Clear();

      if (string.IsNullOrEmpty(EnumProperty)) return;

      selectedTitle = title;

      foreach (var item in Items)
      {
        // Reflection uses each item's runtime type, so items of different classes can share the
        // chart if each has a property with this name.
        var enumVal = item.GetType().GetProperty(EnumProperty).GetValue(item); //Will be an enum value, or null
        if (enumVal == null) continue;

        var t = enumVal.GetType();

        DisplayAttribute display = null;
        if (t.IsEnum)
        {
          // Finds the enum member named by ToString() to read its Display attribute.
          display = enumVal.GetType().GetMember(enumVal.ToString()).First().GetCustomAttribute<DisplayAttribute>(false);
        }

        // Values that are not enums keep their ToString() text as the label.
        string enumValName = enumVal.ToString();
        if (display != null)
        {
          enumValName = display.Name;
        }

        if (enumValName == title)
        {
          SelectedItems.Add(item);
        }
      }
    }

    public static void ItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var thisInstance = d as EnumPieChart;
      if (thisInstance == null) return;

      var items = e.NewValue as IEnumerable;
      var oldItems = e.OldValue as IEnumerable;

      if (oldItems != null)
      {
        foreach (var item in oldItems)
        {
          // Only items implementing this interface get the per-item handler, so only their later
          // value changes shift counts between slices.
          if (item is INotifyPropertyChangedExtended o)
          {
            o.PropertyChangedExtended -= thisInstance.Notify_PropertyChanged;
          }
        }
      }

      oldItems = e.NewValue as IEnumerable;
      if (oldItems != null)
      {
        foreach (var item in oldItems)
        {
          if (item is INotifyPropertyChangedExtended o)
          {
            o.PropertyChangedExtended += thisInstance.Notify_PropertyChanged;
          }
        }
      }

      // The property name comes from the control; while it is empty, Update only clears the chart.
      string propertyName = d.GetValue(EnumPropertyProperty) as string;

      // Only the current collection keeps the incremental handler, so a replaced collection stops
      // changing the counts.
      if (e.OldValue is INotifyCollectionChanged coll)
      {
        coll.CollectionChanged -= thisInstance.Items_CollectionChanged;
      }

      if (e.NewValue is INotifyCollectionChanged coll2)
      {
        coll2.CollectionChanged += thisInstance.Items_CollectionChanged;
      }

      Update(items, propertyName, thisInstance);
    }

    /// <summary>
    /// Updates counts without a rebuild: each removed item lowers its label's count by one, and
    /// each added item raises its label's count or creates a series starting at 1. A series whose
    /// count falls to 0 stays in Series. Reset events carry no item lists, so they are handled by a
    /// full rebuild at the end.
    /// </summary>
    private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.OldItems != null)
      {
        foreach (var item in e.OldItems)
        {
          if (item is INotifyPropertyChangedExtended o)
          {
            o.PropertyChangedExtended -= Notify_PropertyChanged;
          }

          var oldEnumVal = item.GetType().GetProperty(EnumProperty).GetValue(item); //Will be an enum value, or null
          if (oldEnumVal == null) continue;

          string name = GetTitle(oldEnumVal);

          // Every series with a matching title is decremented, not only the first one.
          foreach (var s in Series)
          {
            if (s.Title == name)
            {
              if (s.Values != null)
              {
                if (s.Values.Count > 0)
                {
                  ((s.Values[0] as ObservableValue).Value)--;
                }
              }
            }
          }
        }
      }

      if (e.NewItems != null)
      {
        foreach (var item in e.NewItems)
        {
          if (item is INotifyPropertyChangedExtended o)
          {
            // Removing before adding leaves exactly one subscription from this control, even for
            // an item that was already subscribed.
            o.PropertyChangedExtended -= Notify_PropertyChanged;
            o.PropertyChangedExtended += Notify_PropertyChanged;
          }

          var newEnumVal = item.GetType().GetProperty(EnumProperty).GetValue(item); //Will be an enum value, or null
          if (newEnumVal == null) continue;

          var t = newEnumVal.GetType();

          DisplayAttribute display = null;
          ColorAttribute color = null;
          if (t.IsEnum)
          {
            display = newEnumVal.GetType().GetMember(newEnumVal.ToString()).First().GetCustomAttribute<DisplayAttribute>(false);
            color = newEnumVal.GetType().GetMember(newEnumVal.ToString()).First().GetCustomAttribute<ColorAttribute>(false);
          }

          string name = newEnumVal.ToString();
          if (display != null)
          {
            name = display.Name;
          }

          // Only the first matching series is incremented; if none matches, a new series is added.
          bool found = false;
          foreach (var s in Series)
          {
            if (s.Title == name)
            {
              if (s.Values != null)
              {
                if (s.Values.Count > 0)
                {
                  ((s.Values[0] as ObservableValue).Value)++;
                  found = true;
                  break;
                }
              }
            }
          }

          if (!found)
          {
            // A new label starts at count 1. Fill is set only when the enum member has a Color
            // attribute.
            PieSeries series = new PieSeries
            {
              Title = name,
              Values = new ChartValues<ObservableValue> { new ObservableValue(1) },
              DataLabels = true
            };

            if (color != null)
            {
              series.Fill = color.Brush;
            }

            Series.Add(series);
          }
        }
      }

      // Rebuilds from the whole collection and also clears SelectedItems.
      if (e.Action == NotifyCollectionChangedAction.Reset)
      {
        Update(Items, EnumProperty, this);
      }
    }

    /// <summary>
    /// Applies the same label rule as Update; a null value gives a null title, and
    /// Notify_PropertyChanged uses that to avoid creating a series.
    /// </summary>
    private string GetTitle(object value)
    {
      string title = value?.ToString();
      if (value == null) return title;

      var t = value.GetType();

      DisplayAttribute display = null;
      if (t.IsEnum)
      {
        display = value.GetType().GetMember(value.ToString()).First().GetCustomAttribute<DisplayAttribute>(false);
      }

      title = value.ToString();
      if (display != null)
      {
        title = display.Name;
      }

      return title;
    }

    /// <summary>
    /// Rebuilds with the new property name and the current Items.
    /// </summary>
    public static void EnumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var thisInstance = d as EnumPieChart;
      if (thisInstance == null) return;

      var items = d.GetValue(ItemsProperty) as IEnumerable;
      string propertyName = e.NewValue as string;
      Update(items, propertyName, thisInstance);
    }

    /// <summary>
    /// Clears Series and the selection, then groups items by label in the order the labels are
    /// first seen. seriesIndex maps each label to its position in Series, which holds only because
    /// Series was just cleared and i counts appended series. Example: Open, Closed, Open gives
    /// Series[0] "Open" = 2 and Series[1] "Closed" = 1. A slice's color comes from the first item
    /// with that label.
    /// </summary>
    static void Update(IEnumerable items, string propertyName, EnumPieChart instance)
    {
      instance.Series.Clear();
      if (instance.SelectedItems != null) instance.SelectedItems.Clear();

      instance.selectedTitle = null;

      // Redraws so the chart shows the emptied series.
      if (items == null || string.IsNullOrEmpty(propertyName))
      {
        instance.Chart.Update();
        return;
      }

      Dictionary<string, int> seriesIndex = new Dictionary<string, int>();
      int i = 0;

      foreach (var item in items)
      {
        var enumVal = item.GetType().GetProperty(propertyName).GetValue(item); //Will be an enum value, or null
        // Items whose property is null belong to no slice.
        if (enumVal == null) continue;

        var t = enumVal.GetType();

        DisplayAttribute display = null;
        ColorAttribute color = null;
        if (t.IsEnum)
        {
          display = enumVal.GetType().GetMember(enumVal.ToString()).First().GetCustomAttribute<DisplayAttribute>(false);
          color = enumVal.GetType().GetMember(enumVal.ToString()).First().GetCustomAttribute<ColorAttribute>(false);
        }

        string name = enumVal.ToString();
        if (display != null)
        {
          name = display.Name;
        }

        if (!seriesIndex.ContainsKey(name))
        {
          PieSeries series = new PieSeries()
          {
            Title = name,
            Values = new ChartValues<ObservableValue> { new ObservableValue(1) },
            DataLabels = true
          };

          if (color != null)
          {
            series.Fill = color.Brush;
          }

          instance.Series.Add(series);

          seriesIndex.Add(name, i);
          i++;
        }
        else
        {
          (((PieSeries)instance.Series[seriesIndex[name]]).Values[0] as ObservableValue).Value++;
        }
      }

      // Redraws once, after all counts are final.
      instance.Chart.Update();
    }

    /// <summary>
    /// Moves one unit from the slice of the item's old label to the slice of its new one, using the
    /// values carried in the event. A sender no longer found in Items gets unsubscribed and
    /// ignored; Contains scans Items on every change.
    /// </summary>
    private void Notify_PropertyChanged(object sender, PropertyChangedExtendedEventArgs e)
    {
      if (e.PropertyName == EnumProperty)
      {
        if (Items == null || !Items.Cast<object>().Contains(sender))
        {
          if (sender is INotifyPropertyChangedExtended o)
          {
            o.PropertyChangedExtended -= Notify_PropertyChanged;
          }
          return;
        }

        //load the old value
        string title = GetTitle(e.OldValue);
        // When NewValue is null, newTitle is null, so no series is incremented and none is
        // created.
        string newTitle = GetTitle(e.NewValue);

        ColorAttribute color = null;

        // The color is used only if a new series has to be created for the new label.
        var t = e.NewValue?.GetType();

        if (t != null && t.IsEnum)
        {
          color = e.NewValue.GetType().GetMember(e.NewValue.ToString()).First().GetCustomAttribute<ColorAttribute>(false);
        }

        bool found = false;
        // A single pass both raises the new label and lowers the old one; when the two titles are
        // equal, the same series goes up and then down, leaving it unchanged. Example: Open→Closed
        // turns Open 2→1 and Closed 1→2.
        foreach (var s in Series)
        {
          if (s.Title == newTitle)
          {
            if (s.Values != null)
            {
              if (s.Values.Count > 0)
              {
                ((s.Values[0] as ObservableValue).Value)++;
                found = true;
              }
            }
          }
          if (s.Title == title)
          {
            if (s.Values != null)
            {
              if (s.Values.Count > 0)
              {
                ((s.Values[0] as ObservableValue).Value)--;
              }
            }
          }
        }

        // No existing series has the new label, so one is created with count 1.
        if (!found && newTitle != null)
        {
          PieSeries series = new PieSeries
          {
            Title = newTitle,
            Values = new ChartValues<ObservableValue> { new ObservableValue(1) },
            DataLabels = true
          };

          if (color != null)
          {
            series.Fill = color.Brush;
          }

          Series.Add(series);
        }

      }
    }
  }
}
