/*
 * Code-behind for a WPF page whose constructor only loads the page's XAML-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.SelectActionPage
{
    /// <summary>
    /// Interaction logic for SelectActionPage.xaml
    /// </summary>
    public partial class SelectActionPage : Page
    {
        public SelectActionPage()
        {
            InitializeComponent();
        }
    }
}
