/*
 * Code-behind for the security groups window; it only loads the XAML layout, and
 * DeviceAdSecurityGroups sets an ADSecurityGroups_ViewModel as its data context.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups
{
    /// <summary>
    /// Interaction logic for ADSecurityGroups-View.xaml
    /// </summary>
    public partial class ADSecurityGroups_View : Window
    {
        public ADSecurityGroups_View()
        {
            InitializeComponent();
        }
    }
}
