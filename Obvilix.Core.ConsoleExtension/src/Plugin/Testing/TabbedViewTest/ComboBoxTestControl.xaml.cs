/*
 * Code-behind for a WPF user control whose constructor only loads the content defined in its XAML.
 */
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest
{
    /// <summary>
    /// Interaction logic for ComboBoxTestControl.xaml
    /// </summary>
    public partial class ComboBoxTestControl : UserControl
    {
        public ComboBoxTestControl()
        {
            InitializeComponent();
        }
    }
}
