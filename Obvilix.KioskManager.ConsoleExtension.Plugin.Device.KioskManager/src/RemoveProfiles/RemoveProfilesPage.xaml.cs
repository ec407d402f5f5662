/*
 * Code-behind for the remove-profiles page; its only work is loading the page's XAML markup.
 */
using System.Windows.Controls;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.RemoveProfiles
{
    /// <summary>
    /// Interaction logic for RemoveProfilesPage.xaml
    /// </summary>
    public partial class RemoveProfilesPage : Page
    {
        public RemoveProfilesPage()
        {
            // Named XAML controls stay null until this call returns.
            this.InitializeComponent();
        }
    }
}
