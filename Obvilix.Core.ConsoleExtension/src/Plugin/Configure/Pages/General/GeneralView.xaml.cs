/*
 * General settings page control that only loads its XAML layout, leaving DataContext to the XAML
 * or its container.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.General
{
    /// <summary>
    /// Interaction logic for GeneralView.xaml
    /// </summary>
    public partial class GeneralView : UserControl
    {
        public GeneralView()
        {
            InitializeComponent();
        }
    }
}
