// Stand-in for GraphX (GraphX.Controls): the arrow head at an edge's target, placed by its EdgeControl. Written from
// the edge template in Obvilix.Core.ConsoleExtension's GraphControl.xaml (<controls:DefaultEdgePointer x:Name="PART_EdgePointerForTarget"
// NeedRotation="True"> holding a Path). The stand-in expects the content to point left, its tip at the middle of its
// left side (as the caller's arrow path does).
using System.Windows;
using System.Windows.Controls;

namespace GraphX.Controls
{
    public class DefaultEdgePointer : ContentControl
    {
        public static readonly DependencyProperty NeedRotationProperty = DependencyProperty.Register(
            nameof(NeedRotation), typeof(bool), typeof(DefaultEdgePointer), new PropertyMetadata(true));

        public DefaultEdgePointer()
        {
            // the edge places the pointer with a transform from the top-left corner
            HorizontalAlignment = HorizontalAlignment.Left;
            VerticalAlignment = VerticalAlignment.Top;
        }

        /// <summary>Whether the pointer turns to follow the edge's direction.</summary>
        public bool NeedRotation
        {
            get => (bool)GetValue(NeedRotationProperty);
            set => SetValue(NeedRotationProperty, value);
        }
    }
}
