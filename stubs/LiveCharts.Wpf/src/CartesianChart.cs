// Stand-in for LiveCharts.Wpf: a cartesian chart, used by Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts (CartesianChart.xaml: Series, AxisX, AxisY; code:
// StackedRowSeries, Update(false, false), DataClick, DisableAnimations). The stand-in draws stacked horizontal rows:
// row i stacks value i of each series, labelled with AxisY.Labels[i]; the X axis shows 0, half and the largest row
// total through AxisX.LabelFormatter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LiveCharts.Definitions.Series;
using LiveCharts.Wpf.Charts.Base;

namespace LiveCharts.Wpf
{
    public class CartesianChart : Chart
    {
        public static readonly DependencyProperty AxisXProperty = DependencyProperty.Register(
            nameof(AxisX), typeof(Axis), typeof(CartesianChart),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnAxisChanged));

        public static readonly DependencyProperty AxisYProperty = DependencyProperty.Register(
            nameof(AxisY), typeof(Axis), typeof(CartesianChart),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnAxisChanged));

        public Axis AxisX
        {
            get => (Axis)GetValue(AxisXProperty);
            set => SetValue(AxisXProperty, value);
        }

        public Axis AxisY
        {
            get => (Axis)GetValue(AxisYProperty);
            set => SetValue(AxisYProperty, value);
        }

        protected override void RenderPlot(DrawingContext drawingContext, Rect plotArea, IReadOnlyList<ISeriesView> series)
        {
            var rows = series.Select(s => s.Values?.Count ?? 0).DefaultIfEmpty(0).Max();
            var labels = AxisY?.Labels;
            var totals = new double[rows];
            foreach (var s in series)
            {
                for (var i = 0; i < (s.Values?.Count ?? 0); i++)
                {
                    totals[i] += Math.Max(0, ValueOf(s.Values[i]));
                }
            }

            var largest = totals.DefaultIfEmpty(0).Max();
            if (largest <= 0)
            {
                largest = 1;
            }

            // room for the row labels on the left, the axis title on the left edge, ticks and title below
            var yTitle = Text(AxisY?.Title, 12);
            var xTitle = Text(AxisX?.Title, 12);
            var labelWidth = Enumerable.Range(0, rows)
                .Select(i => Text(LabelOf(labels, i)).Width)
                .DefaultIfEmpty(0)
                .Max();
            var left = plotArea.Left + (yTitle.Width > 0 ? yTitle.Height + 4 : 0) + labelWidth + 6;
            var bottom = plotArea.Bottom - (xTitle.Width > 0 ? xTitle.Height + 2 : 0) - Text("0").Height - 4;
            var plot = new Rect(new Point(left, plotArea.Top + 4), new Point(Math.Max(left, plotArea.Right - 8), Math.Max(plotArea.Top + 4, bottom)));

            if (yTitle.Width > 0)
            {
                drawingContext.PushTransform(new RotateTransform(-90, plotArea.Left, plot.Top + plot.Height / 2));
                drawingContext.DrawText(yTitle, new Point(plotArea.Left - yTitle.Width / 2, plot.Top + plot.Height / 2));
                drawingContext.Pop();
            }

            if (xTitle.Width > 0)
            {
                drawingContext.DrawText(xTitle, new Point(plot.Left + (plot.Width - xTitle.Width) / 2, plotArea.Bottom - xTitle.Height));
            }

            var axisPen = new Pen(Brushes.Gray, 1);
            drawingContext.DrawLine(axisPen, plot.BottomLeft, plot.BottomRight);
            drawingContext.DrawLine(axisPen, plot.TopLeft, plot.BottomLeft);

            var format = AxisX?.LabelFormatter ?? (value => value.ToString(CultureInfo.CurrentCulture));
            foreach (var tick in new[] { 0, largest / 2, largest })
            {
                var x = plot.Left + tick / largest * plot.Width;
                var text = Text(format(tick));
                drawingContext.DrawLine(axisPen, new Point(x, plot.Bottom), new Point(x, plot.Bottom + 3));
                drawingContext.DrawText(text, new Point(x - text.Width / 2, plot.Bottom + 4));
            }

            if (rows == 0)
            {
                return;
            }

            var band = plot.Height / rows;
            for (var row = 0; row < rows; row++)
            {
                var label = Text(LabelOf(labels, row));
                var top = plot.Top + row * band;
                drawingContext.DrawText(label, new Point(plot.Left - 6 - label.Width, top + (band - label.Height) / 2));

                var x = plot.Left;
                for (var index = 0; index < series.Count; index++)
                {
                    var s = series[index];
                    if (s.Values == null || row >= s.Values.Count)
                    {
                        continue;
                    }

                    var value = Math.Max(0, ValueOf(s.Values[row]));
                    var width = value / largest * plot.Width;
                    if (width <= 0)
                    {
                        continue;
                    }

                    var bar = new RectangleGeometry(new Rect(x, top + band * 0.2, width, band * 0.6));
                    drawingContext.DrawGeometry(FillOf(s, index), null, bar);
                    AddHitArea(bar, s, row);

                    if (ShowsDataLabels(s))
                    {
                        var text = Text(value.ToString(CultureInfo.CurrentCulture), 10, Brushes.White);
                        if (text.Width < width)
                        {
                            drawingContext.DrawText(text, new Point(x + (width - text.Width) / 2, top + (band - text.Height) / 2));
                        }
                    }

                    x += width;
                }
            }
        }

        private static string LabelOf(IList<string> labels, int index) =>
            labels != null && index < labels.Count ? labels[index] : string.Empty;

        private static void OnAxisChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (CartesianChart)d;
            if (e.OldValue is Axis oldAxis)
            {
                oldAxis.Changed -= chart.OnAxisContentChanged;
            }

            if (e.NewValue is Axis newAxis)
            {
                newAxis.Changed += chart.OnAxisContentChanged;
            }
        }

        private void OnAxisContentChanged(object sender, EventArgs e) => InvalidateVisual();
    }
}
