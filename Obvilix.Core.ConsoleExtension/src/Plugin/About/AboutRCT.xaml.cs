/*
 * Window for about information: the constructor loads the XAML layout, then binds it to a new
 * About_ViewModel, and clicked hyperlinks pass their absolute URI to Process.Start.
 */
using System.Windows;
using System.Diagnostics;
using System.Windows.Navigation;

namespace Obvilix.Core.ConsoleExtension.Plugin.About
{
    /// <summary>
    /// Interaction logic for AboutRCT.xaml
    /// </summary>
    public partial class AboutRCT : Window
    {
        public AboutRCT()
        {
            InitializeComponent();
            this.DataContext = new About_ViewModel();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the event handled stops further processing of the navigation once the link
            // has been started.
            e.Handled = true;
        }
    }
}
