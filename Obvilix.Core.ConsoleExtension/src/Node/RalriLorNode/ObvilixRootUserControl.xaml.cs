/*
 * Code-behind for a WPF user control whose hyperlinks are opened by handing their absolute URI to
 * Process.Start rather than navigated inside the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Obvilix.Core.ConsoleExtension.Node.RalriLorNode
{
    /// <summary>
    /// Interaction logic for ObvilixRootUserControl.xaml
    /// </summary>
    public partial class ObvilixRootUserControl : UserControl
    {
        public ObvilixRootUserControl()
        {
            InitializeComponent();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the event handled stops RequestNavigate from being processed further.
            e.Handled = true;
        }
    }
}
