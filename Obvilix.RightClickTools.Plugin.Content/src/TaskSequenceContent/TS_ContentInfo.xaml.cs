/*
 * Code-behind for a WPF window whose constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Content.TaskSequenceContent
{
    /// <summary>
    /// Interaction logic for TS-ContentInfo.xaml
    /// </summary>
    public partial class TS_ContentInfo : System.Windows.Window
    {
        public TS_ContentInfo()
        {
            // The XAML-generated InitializeComponent must run before any named controls in the
            // markup are accessed.
            InitializeComponent();
        }
    }
}
