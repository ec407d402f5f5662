// Stand-in for GraphX (GraphX.Controls): the control that shows one vertex on a GraphArea. Written from Obvilix.Core.ConsoleExtension's
// GraphControl: new VertexControl(node, true, true), SetPosition(point, true), GetPosition(false, false), its
// TemplatedParent role (the look comes from the caller's Style/ControlTemplate), and vertex dragging
// (GraphArea.SetVerticesDrag).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GraphX.Controls
{
    public class VertexControl : Control
    {
        private Point? _dragStart;
        private Point _dragOffset;

        /// <param name="vertexData">The vertex shown.</param>
        /// <param name="tracePositionChange">Whether every move of the control redraws its edges.</param>
        /// <param name="bindToDataObject">Whether the control's DataContext is the vertex (for the template's bindings).</param>
        public VertexControl(object vertexData, bool tracePositionChange = true, bool bindToDataObject = true)
        {
            Vertex = vertexData;
            TracePositionChange = tracePositionChange;
            if (bindToDataObject)
            {
                DataContext = vertexData;
            }
        }

        /// <summary>The vertex shown.</summary>
        public object Vertex { get; }

        internal bool TracePositionChange { get; set; }

        internal bool DragEnabled { get; set; }

        internal bool DragUpdatesEdges { get; set; }

        /// <summary>Raised when the edges attached to the control must be redrawn.</summary>
        internal event EventHandler PositionChanged;

        /// <summary>Places the control's top-left corner at <paramref name="position"/> on the area.</summary>
        /// <param name="alsoUpdateEdges">Redraw the attached edges now (they are redrawn anyway when the control traces its position).</param>
        public void SetPosition(Point position, bool alsoUpdateEdges = true)
        {
            Canvas.SetLeft(this, position.X);
            Canvas.SetTop(this, position.Y);
            if (alsoUpdateEdges || TracePositionChange)
            {
                PositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The control's position on the area.</summary>
        /// <param name="center">The centre of the control instead of its top-left corner.</param>
        /// <param name="round">Rounded to whole units.</param>
        public Point GetPosition(bool center = false, bool round = false)
        {
            var left = Canvas.GetLeft(this);
            var top = Canvas.GetTop(this);
            var position = new Point(double.IsNaN(left) ? 0 : left, double.IsNaN(top) ? 0 : top);
            if (center)
            {
                var size = CurrentSize;
                position.Offset(size.Width / 2, size.Height / 2);
            }

            return round ? new Point(Math.Round(position.X), Math.Round(position.Y)) : position;
        }

        internal Size CurrentSize => ActualWidth > 0 || ActualHeight > 0 ? new Size(ActualWidth, ActualHeight) : DesiredSize;

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            PositionChanged?.Invoke(this, EventArgs.Empty);
        }

        // Dragging: a left press that nothing inside the template handled, then a move past the system's drag distance.
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (!DragEnabled || e.Handled || !(Parent is IInputElement area))
            {
                return;
            }

            _dragStart = e.GetPosition(area);
            _dragOffset = (Point)(_dragStart.Value - GetPosition());
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragStart == null || e.LeftButton != MouseButtonState.Pressed || !(Parent is IInputElement area))
            {
                _dragStart = null;
                return;
            }

            var current = e.GetPosition(area);
            if (!IsMouseCaptured)
            {
                var moved = current - _dragStart.Value;
                if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance &&
                    Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                {
                    return;
                }

                CaptureMouse();
            }

            SetPosition(new Point(current.X - _dragOffset.X, current.Y - _dragOffset.Y), DragUpdatesEdges);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            _dragStart = null;
            if (IsMouseCaptured)
            {
                ReleaseMouseCapture();
                PositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
