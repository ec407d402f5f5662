/*
 * Code-behind for the profile page; when an Expander expands it is scrolled into view, and senders
 * that are not Expanders are ignored through the caught cast exception.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ManageUwfProfiles
{
    public partial class UnifiedWriteFilterProfilePage : Page
    {
        public UnifiedWriteFilterProfilePage()
        {
            InitializeComponent();
        }

        public void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                ((Expander)sender).BringIntoView();
            }
            catch (System.InvalidCastException)
            {
                //do nothing
            }
        }
    }
}
