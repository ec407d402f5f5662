/*
 * Wraps a single graph edge in a WPF control; the edge sits in the Edge dependency property,
 * registered with no default or change callback, so it stays null until set.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for EdgeControl.xaml
    /// </summary>
    public partial class EdgeControl : UserControl
    {
        public static DependencyProperty EdgeProperty =
            DependencyProperty.Register(
            "Edge",
            typeof(GBEdge),
            typeof(EdgeControl));

        public GBEdge Edge
        {
            get { return GetValue(EdgeProperty) as GBEdge; }
            set { SetValue(EdgeProperty, value); }
        }

        public EdgeControl()
        {
            InitializeComponent();
        }
    }
}
