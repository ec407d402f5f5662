// Stand-in for LiveCharts.Wpf (LiveCharts.Wpf.Charts.Base): what CartesianChart and PieChart share. Written from
// the callers in Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts: Series (bound in XAML), LegendLocation (XAML), ChartLegend (a UserControl that is an
// IChartLegend), DisableAnimations, Update(...), and the DataClick event.
// The stand-in draws plain shapes (no animations), fills the legend, and raises DataClick for the shape clicked.
// It redraws whenever the series, their values or observable values change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LiveCharts.Defaults;
using LiveCharts.Definitions.Series;

namespace LiveCharts.Wpf.Charts.Base
{
    public abstract class Chart : FrameworkElement
    {
        private static readonly Brush[] Palette =
        {
            Brushes.SteelBlue, Brushes.IndianRed, Brushes.SeaGreen, Brushes.Goldenrod,
            Brushes.MediumPurple, Brushes.DarkOrange, Brushes.CadetBlue, Brushes.SlateGray,
        };

        public static readonly DependencyProperty SeriesProperty = DependencyProperty.Register(
            nameof(Series), typeof(SeriesCollection), typeof(Chart),
            new FrameworkPropertyMetadata(null, (d, e) => ((Chart)d).Update()));

        public static readonly DependencyProperty LegendLocationProperty = DependencyProperty.Register(
            nameof(LegendLocation), typeof(LegendLocation), typeof(Chart),
            new FrameworkPropertyMetadata(LegendLocation.None, FrameworkPropertyMetadataOptions.AffectsMeasure));

        private readonly List<KeyValuePair<Geometry, ChartPoint>> _hitAreas = new List<KeyValuePair<Geometry, ChartPoint>>();
        private readonly List<INotifyCollectionChanged> _watchedCollections = new List<INotifyCollectionChanged>();
        private readonly List<INotifyPropertyChanged> _watchedValues = new List<INotifyPropertyChanged>();
        private UserControl _chartLegend;
        private Rect _plotArea;

        public SeriesCollection Series
        {
            get => (SeriesCollection)GetValue(SeriesProperty);
            set => SetValue(SeriesProperty, value);
        }

        public LegendLocation LegendLocation
        {
            get => (LegendLocation)GetValue(LegendLocationProperty);
            set => SetValue(LegendLocationProperty, value);
        }

        /// <summary>The legend shown beside the plot at LegendLocation; when it is an IChartLegend the chart fills its Series.</summary>
        public UserControl ChartLegend
        {
            get => _chartLegend;
            set
            {
                if (_chartLegend != null)
                {
                    RemoveVisualChild(_chartLegend);
                    RemoveLogicalChild(_chartLegend);
                }

                _chartLegend = value;
                if (_chartLegend != null)
                {
                    AddLogicalChild(_chartLegend);
                    AddVisualChild(_chartLegend);
                }

                Update();
                InvalidateMeasure();
            }
        }

        /// <summary>The stand-in never animates; the flag is kept for the callers.</summary>
        public bool DisableAnimations { get; set; }

        /// <summary>Raised when the user clicks a drawn value.</summary>
        public event DataClickHandler DataClick;

        /// <summary>
        /// Draws the chart again from the current series and refreshes the legend. The stand-in always redraws
        /// everything, so <paramref name="restartView"/> and <paramref name="force"/> change nothing.
        /// </summary>
        public void Update(bool restartView = false, bool force = false)
        {
            WatchSeries();

            if (_chartLegend is IChartLegend legend)
            {
                legend.Series = DrawnSeries()
                    .Select((series, index) => new SeriesViewModel
                    {
                        Title = series.Title,
                        Fill = FillOf(series, index),
                        Stroke = null,
                        StrokeThickness = 0,
                    })
                    .ToList();
            }

            InvalidateVisual();
        }

        protected override int VisualChildrenCount => _chartLegend == null ? 0 : 1;

        protected override Visual GetVisualChild(int index)
        {
            if (_chartLegend == null || index != 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            return _chartLegend;
        }

        protected override IEnumerator LogicalChildren =>
            _chartLegend == null ? Enumerable.Empty<object>().GetEnumerator() : new object[] { _chartLegend }.GetEnumerator();

        protected override Size MeasureOverride(Size availableSize)
        {
            if (_chartLegend == null || LegendLocation == LegendLocation.None)
            {
                _chartLegend?.Measure(new Size(0, 0));
                return new Size(0, 0);
            }

            _chartLegend.Measure(availableSize);
            return _chartLegend.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            var plot = new Rect(finalSize);
            if (_chartLegend != null)
            {
                var legendSize = _chartLegend.DesiredSize;
                switch (LegendLocation)
                {
                    case LegendLocation.Bottom:
                        var height = Math.Min(legendSize.Height, finalSize.Height);
                        _chartLegend.Arrange(new Rect(0, finalSize.Height - height, finalSize.Width, height));
                        plot.Height = finalSize.Height - height;
                        break;
                    case LegendLocation.Right:
                        var width = Math.Min(legendSize.Width, finalSize.Width);
                        _chartLegend.Arrange(new Rect(finalSize.Width - width, 0, width, finalSize.Height));
                        plot.Width = finalSize.Width - width;
                        break;
                    default:
                        _chartLegend.Arrange(new Rect(0, 0, 0, 0));
                        break;
                }
            }

            _plotArea = plot;
            return finalSize;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            _hitAreas.Clear();

            // a transparent background so that clicks anywhere on the chart reach it
            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
            if (_plotArea.Width > 0 && _plotArea.Height > 0)
            {
                RenderPlot(drawingContext, _plotArea, DrawnSeries());
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            var position = e.GetPosition(this);
            for (var i = _hitAreas.Count - 1; i >= 0; i--)
            {
                if (_hitAreas[i].Key.FillContains(position))
                {
                    DataClick?.Invoke(this, _hitAreas[i].Value);
                    return;
                }
            }
        }

        /// <summary>Draws the series into <paramref name="plotArea"/>, registering each drawn value with AddHitArea.</summary>
        protected abstract void RenderPlot(DrawingContext drawingContext, Rect plotArea, IReadOnlyList<ISeriesView> series);

        /// <summary>Makes a click inside <paramref name="geometry"/> raise DataClick for value <paramref name="key"/> of <paramref name="series"/>.</summary>
        protected void AddHitArea(Geometry geometry, ISeriesView series, int key)
        {
            _hitAreas.Add(new KeyValuePair<Geometry, ChartPoint>(geometry, new ChartPoint(series, key)));
        }

        /// <summary>The series' own Fill, or a palette brush by its place among the drawn series.</summary>
        protected static Brush FillOf(ISeriesView series, int index) =>
            (series as Series)?.Fill ?? Palette[index % Palette.Length];

        protected static bool ShowsDataLabels(ISeriesView series) => (series as Series)?.DataLabels == true;

        /// <summary>The number a chart value stands for (a number, or an ObservableValue's Value).</summary>
        protected static double ValueOf(object value)
        {
            switch (value)
            {
                case null:
                    return 0;
                case ObservableValue observable:
                    return observable.Value;
                case IConvertible convertible:
                    return convertible.ToDouble(CultureInfo.InvariantCulture);
                default:
                    return 0;
            }
        }

        protected FormattedText Text(string text, double size = 11, Brush brush = null)
        {
            return new FormattedText(
                text ?? string.Empty,
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
                size,
                brush ?? Brushes.Black,
                VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }

        private IReadOnlyList<ISeriesView> DrawnSeries() =>
            Series?.Where(series => series != null).ToList() ?? new List<ISeriesView>();

        // Follows the series collection, each series' values and each observable value, so that a change redraws.
        private void WatchSeries()
        {
            foreach (var collection in _watchedCollections)
            {
                collection.CollectionChanged -= OnWatchedCollectionChanged;
            }

            foreach (var value in _watchedValues)
            {
                value.PropertyChanged -= OnWatchedValueChanged;
            }

            _watchedCollections.Clear();
            _watchedValues.Clear();

            if (Series == null)
            {
                return;
            }

            _watchedCollections.Add(Series);
            foreach (var series in Series.Where(s => s?.Values != null))
            {
                _watchedCollections.Add(series.Values);
                _watchedValues.AddRange(series.Values.OfType<INotifyPropertyChanged>());
            }

            foreach (var collection in _watchedCollections)
            {
                collection.CollectionChanged += OnWatchedCollectionChanged;
            }

            foreach (var value in _watchedValues)
            {
                value.PropertyChanged += OnWatchedValueChanged;
            }
        }

        private void OnWatchedCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Update();

        private void OnWatchedValueChanged(object sender, PropertyChangedEventArgs e) => InvalidateVisual();
    }
}
