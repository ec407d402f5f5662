// Stand-in for GraphX (GraphX.Controls): the zoom host around Obvilix.Core.ConsoleExtension's graph canvas (<controls:ZoomControl x:Name="Zoom">,
// Zoom.ZoomToFill()). The stand-in scales and centres its content so that everything drawn in it fits.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GraphX.Controls
{
    public class ZoomControl : ContentControl
    {
        public ZoomControl()
        {
            ClipToBounds = true;
        }

        /// <summary>Scales the content so that all it draws fills the control, keeping its proportions.</summary>
        public void ZoomToFill()
        {
            if (!(Content is UIElement content) || ActualWidth <= 0 || ActualHeight <= 0)
            {
                return;
            }

            content.RenderTransform = Transform.Identity;
            var bounds = VisualTreeHelper.GetDescendantBounds(content);
            if (bounds.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }

            var scale = Math.Min(ActualWidth / bounds.Width, ActualHeight / bounds.Height);
            var transform = new TransformGroup();
            transform.Children.Add(new TranslateTransform(-bounds.X, -bounds.Y));
            transform.Children.Add(new ScaleTransform(scale, scale));
            transform.Children.Add(new TranslateTransform(
                (ActualWidth - bounds.Width * scale) / 2,
                (ActualHeight - bounds.Height * scale) / 2));
            content.RenderTransform = transform;
        }
    }
}
