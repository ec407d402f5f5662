/*
 * Code-behind for a page whose only work is loading its XAML through InitializeComponent; its data
 * and behavior come from what is bound to it.
 */
using System.Management.Automation;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using Obvilix.Core.ConsoleExtension;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.ConnectToRms
{
    /// <summary>
    /// Interaction logic for ConnectToRmsPage.xaml
    /// </summary>
    public partial class ConnectToRmsPage : Page
    {
        public ConnectToRmsPage()
        {
            InitializeComponent();
            
        }
    }
}
