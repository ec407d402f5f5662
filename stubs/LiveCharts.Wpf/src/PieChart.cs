// Stand-in for LiveCharts.Wpf: a pie chart, used by Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts (EnumPieChart.xaml: Series, InnerRadius, LegendLocation;
// code: PieSeries of ObservableValue, ChartLegend, Update(), DataClick). Each series is one slice, sized by the sum of
// its values; a positive InnerRadius leaves a hole in the middle.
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
    public class PieChart : Chart
    {
        public static readonly DependencyProperty InnerRadiusProperty = DependencyProperty.Register(
            nameof(InnerRadius), typeof(double), typeof(PieChart),
            new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

        public double InnerRadius
        {
            get => (double)GetValue(InnerRadiusProperty);
            set => SetValue(InnerRadiusProperty, value);
        }

        protected override void RenderPlot(DrawingContext drawingContext, Rect plotArea, IReadOnlyList<ISeriesView> series)
        {
            var sizes = series
                .Select(s => s.Values == null ? 0 : s.Values.Cast<object>().Sum(v => Math.Max(0, ValueOf(v))))
                .ToList();
            var total = sizes.Sum();
            var radius = Math.Min(plotArea.Width, plotArea.Height) / 2 - 4;
            if (total <= 0 || radius <= 0)
            {
                return;
            }

            var center = new Point(plotArea.Left + plotArea.Width / 2, plotArea.Top + plotArea.Height / 2);
            var inner = Math.Max(0, Math.Min(InnerRadius, radius - 1));
            var separator = new Pen(Brushes.White, 1);
            var start = -90.0;

            for (var index = 0; index < series.Count; index++)
            {
                if (sizes[index] <= 0)
                {
                    continue;
                }

                var sweep = sizes[index] / total * 360;
                var slice = Slice(center, radius, inner, start, sweep);
                drawingContext.DrawGeometry(FillOf(series[index], index), sweep < 360 ? separator : null, slice);
                AddHitArea(slice, series[index], 0);

                if (ShowsDataLabels(series[index]))
                {
                    var middle = (start + sweep / 2) * Math.PI / 180;
                    var distance = (radius + inner) / 2;
                    var text = Text(sizes[index].ToString(CultureInfo.CurrentCulture), 11, Brushes.White);
                    drawingContext.DrawText(text, new Point(
                        center.X + Math.Cos(middle) * distance - text.Width / 2,
                        center.Y + Math.Sin(middle) * distance - text.Height / 2));
                }

                start += sweep;
            }
        }

        private static Geometry Slice(Point center, double radius, double inner, double startAngle, double sweep)
        {
            if (sweep >= 360)
            {
                var ring = new GeometryGroup { FillRule = FillRule.EvenOdd };
                ring.Children.Add(new EllipseGeometry(center, radius, radius));
                if (inner > 0)
                {
                    ring.Children.Add(new EllipseGeometry(center, inner, inner));
                }

                return ring;
            }

            Point At(double r, double angle) => new Point(
                center.X + r * Math.Cos(angle * Math.PI / 180),
                center.Y + r * Math.Sin(angle * Math.PI / 180));

            var end = startAngle + sweep;
            var large = sweep > 180;
            var figure = new PathFigure { StartPoint = At(radius, startAngle), IsClosed = true };
            figure.Segments.Add(new ArcSegment(At(radius, end), new Size(radius, radius), 0, large, SweepDirection.Clockwise, true));
            if (inner > 0)
            {
                figure.Segments.Add(new LineSegment(At(inner, end), true));
                figure.Segments.Add(new ArcSegment(At(inner, startAngle), new Size(inner, inner), 0, large, SweepDirection.Counterclockwise, true));
            }
            else
            {
                figure.Segments.Add(new LineSegment(center, true));
            }

            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            return geometry;
        }
    }
}
