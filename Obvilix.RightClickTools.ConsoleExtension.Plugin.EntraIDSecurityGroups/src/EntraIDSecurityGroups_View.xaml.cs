using System.Windows;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.EntraIDSecurityGroups
{
    public partial class EntraIDSecurityGroups_View : Window
    {
        public EntraIDSecurityGroups_View()
        {
            InitializeComponent();
        }
    }
}
