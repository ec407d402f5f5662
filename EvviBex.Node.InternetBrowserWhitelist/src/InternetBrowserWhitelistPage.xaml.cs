/*
 * Code-behind for the page that LoadUI creates. It only loads its XAML, and its behaviour comes
 * from the view-model set as DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace EvviBex.Node.InternetBrowserWhitelist
{
    /// <summary>
    /// Interaction logic for InternetBrowserWhitelistPage.xaml
    /// </summary>
    public partial class InternetBrowserWhitelistPage : Page
    {
        public InternetBrowserWhitelistPage()
        {
            InitializeComponent();
        }
    }
}
