/*
 * Shows an edge's input parameters; the Edge dependency property binds two-way by default, so a
 * binding to it writes changes back to its source without an explicit Mode.
 */
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for EdgeInputParametersControl.xaml
    /// </summary>
    public partial class EdgeInputParametersControl : UserControl
    {
        public static DependencyProperty EdgeProperty =
            DependencyProperty.Register(
            "Edge",
            typeof(GBEdge),
            typeof(EdgeInputParametersControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public GBEdge Edge
        {
            get { return GetValue(EdgeProperty) as GBEdge; }
            set { SetValue(EdgeProperty, value); }
        }

        public EdgeInputParametersControl()
        {
            InitializeComponent();
            // Only the inner element gets the control as DataContext, so a binding on Edge set by
            // the parent still resolves against the parent's data.
            EdgeInputParametersUserControl.DataContext = this;
        }
    }
}
