/*
 * Code-behind for the profile selection page: the constructor loads the page's XAML, and the
 * focus-lost handler has an empty body.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter
{
    /// <summary>
    /// Interaction logic for SelectProfilePage.xaml
    /// </summary>
    public partial class SelectProfilePage : Page
    {
        public SelectProfilePage()
        {
            this.InitializeComponent();
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
        }


    }
}
