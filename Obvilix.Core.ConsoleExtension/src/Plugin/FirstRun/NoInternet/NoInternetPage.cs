/*
 * Code-behind for a page that does nothing beyond loading its XAML in InitializeComponent.
 */
using System.Windows;
using Obvilix.Core.ConsoleExtension;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.NoInternet
{
    /// <summary>
    /// Interaction logic for NoInternetPage.xaml
    /// </summary>
    public partial class NoInternetPage : Page
    {
        public NoInternetPage()
        {
            InitializeComponent();

        }
    }
}
