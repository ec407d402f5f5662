/*
 * Code-behind for the add-to-groups window; it only loads the XAML layout, and the opener sets the
 * data context.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups
{
    /// <summary>
    /// Interaction logic for ADSecurityGroups-Add.xaml
    /// </summary>
    public partial class ADSecurityGroups_Add : Window
    {
        public ADSecurityGroups_Add()
        {
            InitializeComponent();
        }
    }
}
