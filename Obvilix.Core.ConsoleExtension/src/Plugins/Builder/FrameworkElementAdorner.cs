using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    internal class FrameworkElementAdorner : Adorner
    {
        AdornerLayer adornerLayer;

        public FrameworkElementAdorner(UIElement adornedElement) : base(adornedElement)
        {
            adornerLayer = AdornerLayer.GetAdornerLayer(AdornedElement);
            adornerLayer.Add(this);
        }

        internal void Update()
        {
            adornerLayer.Update(AdornedElement);
            this.Visibility = Visibility.Visible;
        }

        public void Remove()
        {
            this.Visibility = Visibility.Hidden;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Rect adornedElementRect = new Rect(AdornedElement.DesiredSize);

            SolidColorBrush renderBrush = new SolidColorBrush(Colors.Red);
            renderBrush.Opacity = 0.5;
            Pen renderPen = new Pen(new SolidColorBrush(Colors.White), 1.5);
            double renderRadius = 5.0;

            drawingContext.DrawEllipse(renderBrush, renderPen, adornedElementRect.TopLeft, renderRadius, renderRadius);
            drawingContext.DrawEllipse(renderBrush, renderPen, adornedElementRect.TopRight, renderRadius, renderRadius);
            drawingContext.DrawEllipse(renderBrush, renderPen, adornedElementRect.BottomLeft, renderRadius, renderRadius);
            drawingContext.DrawEllipse(renderBrush, renderPen, adornedElementRect.BottomRight, renderRadius, renderRadius);
        }
    }
}
