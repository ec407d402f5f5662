/*
 * Code-behind for the root control: the constructor loads its markup, and a hyperlink handler
 * opens the link's address outside the control.
 */
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Navigation;
namespace Obvilix.EndpointInsights.ConsoleExtension.Node.EndpointInsightsRoot
{
    public partial class EndpointInsightsRootUserControl : UserControl
    {
        public EndpointInsightsRootUserControl()
        {
            InitializeComponent();
        }
        private void Hyperlink_RequestNavigate(object sender,
                                               RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the event handled stops the control from also navigating to the link itself.
            e.Handled = true;
        }
    }
}
