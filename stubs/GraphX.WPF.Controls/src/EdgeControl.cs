// Stand-in for GraphX (GraphX.Controls): the control that draws one edge on a GraphArea. Written from Obvilix.Core.ConsoleExtension's
// GraphControl: new EdgeControl(sourceVC, targetVC, edge, false, true), its Style/ControlTemplate with the parts
// PART_edgePath (a Path) and PART_EdgePointerForTarget (a DefaultEdgePointer), and its DataContext (the edge) used by
// the template's triggers and mouse handlers. The stand-in draws a straight line between the borders of the two
// vertex controls and follows them when they move.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace GraphX.Controls
{
    [TemplatePart(Name = "PART_edgePath", Type = typeof(Path))]
    [TemplatePart(Name = "PART_EdgePointerForTarget", Type = typeof(DefaultEdgePointer))]
    public class EdgeControl : Control
    {
        private Path _path;
        private DefaultEdgePointer _pointer;
        private bool _showArrows;

        /// <param name="source">Control of the edge's source vertex.</param>
        /// <param name="target">Control of the edge's target vertex.</param>
        /// <param name="edge">The edge shown; it is the control's DataContext.</param>
        /// <param name="showLabels">Edge labels; the stand-in draws none.</param>
        /// <param name="showArrows">Whether the arrow head at the target is shown.</param>
        public EdgeControl(VertexControl source, VertexControl target, object edge, bool showLabels = false, bool showArrows = true)
        {
            Source = source;
            Target = target;
            Edge = edge;
            DataContext = edge;
            _showArrows = showArrows;

            foreach (var vertex in new[] { Source, Target })
            {
                if (vertex != null)
                {
                    vertex.PositionChanged += OnVertexMoved;
                }
            }
        }

        public VertexControl Source { get; }

        public VertexControl Target { get; }

        /// <summary>The edge shown.</summary>
        public object Edge { get; }

        /// <summary>Whether the arrow head at the target is shown.</summary>
        public bool ShowArrows
        {
            get => _showArrows;
            set
            {
                _showArrows = value;
                UpdateEdge();
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _path = GetTemplateChild("PART_edgePath") as Path;
            _pointer = GetTemplateChild("PART_EdgePointerForTarget") as DefaultEdgePointer;
            UpdateEdge();
        }

        /// <summary>Stops following the vertices (the edge left the area).</summary>
        internal void Detach()
        {
            foreach (var vertex in new[] { Source, Target })
            {
                if (vertex != null)
                {
                    vertex.PositionChanged -= OnVertexMoved;
                }
            }
        }

        private void OnVertexMoved(object sender, EventArgs e) => UpdateEdge();

        /// <summary>Draws the line from the source's border to the target's border and places the arrow head.</summary>
        internal void UpdateEdge()
        {
            if (_path == null || Source == null || Target == null)
            {
                return;
            }

            var sourceCenter = Source.GetPosition(center: true);
            var targetCenter = Target.GetPosition(center: true);
            var start = Border(sourceCenter, targetCenter, Source.CurrentSize);
            var end = Border(targetCenter, sourceCenter, Target.CurrentSize);
            var direction = end - start;
            if (direction.Length < 1)
            {
                _path.Data = null;
                if (_pointer != null)
                {
                    _pointer.Visibility = Visibility.Collapsed;
                }

                return;
            }

            direction.Normalize();
            var lineEnd = end;
            if (_pointer != null)
            {
                _pointer.Visibility = _showArrows ? Visibility.Visible : Visibility.Collapsed;
                if (_showArrows)
                {
                    _pointer.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                    var size = _pointer.DesiredSize;
                    var transform = new TransformGroup();
                    if (_pointer.NeedRotation)
                    {
                        var angle = Math.Atan2(direction.Y, direction.X) * 180 / Math.PI;
                        transform.Children.Add(new RotateTransform(angle + 180, 0, size.Height / 2));
                    }

                    transform.Children.Add(new TranslateTransform(end.X, end.Y - size.Height / 2));
                    _pointer.RenderTransform = transform;
                    lineEnd = end - direction * size.Width;
                }
            }

            _path.Data = new LineGeometry(start, lineEnd);
        }

        // Where the segment from a vertex's centre toward another point leaves the vertex's bounds.
        private static Point Border(Point center, Point toward, Size size)
        {
            var delta = toward - center;
            if (delta.Length < double.Epsilon)
            {
                return center;
            }

            var scaleX = Math.Abs(delta.X) > double.Epsilon ? size.Width / 2 / Math.Abs(delta.X) : double.PositiveInfinity;
            var scaleY = Math.Abs(delta.Y) > double.Epsilon ? size.Height / 2 / Math.Abs(delta.Y) : double.PositiveInfinity;
            var scale = Math.Min(1, Math.Min(scaleX, scaleY));
            return center + delta * scale;
        }
    }
}
