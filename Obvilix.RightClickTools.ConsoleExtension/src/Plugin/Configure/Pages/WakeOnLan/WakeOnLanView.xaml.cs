/*
 * WPF user control code-behind whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.WakeOnLan
{
    public partial class WakeOnLanView : UserControl
    {
        public WakeOnLanView()
        {
            InitializeComponent();
        }
    }
}
