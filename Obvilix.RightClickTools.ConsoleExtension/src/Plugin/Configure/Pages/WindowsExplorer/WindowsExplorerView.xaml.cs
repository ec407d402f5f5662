/*
 * WPF user control code-behind with no logic of its own; InitializeComponent builds its
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.WindowsExplorer
{
    public partial class WindowsExplorerView : UserControl
    {
        public WindowsExplorerView()
        {
            InitializeComponent();
        }
    }
}
