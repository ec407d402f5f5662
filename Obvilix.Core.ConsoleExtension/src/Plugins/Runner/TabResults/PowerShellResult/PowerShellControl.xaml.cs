/*
 * Code-behind for the PowerShell result view; its constructor only loads the layout defined in
 * XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.PowerShellResult
{
    /// <summary>
    /// Interaction logic for PowerShellControl.xaml
    /// </summary>
    public partial class PowerShellControl : UserControl
    {
        public PowerShellControl()
        {
            InitializeComponent();
        }
    }
}
