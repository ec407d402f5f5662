/*
 * A WPF user control whose code only loads its XAML-defined layout on construction.
 */
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.VBS
{
    /// <summary>
    /// Interaction logic for VbsSettings.xaml
    /// </summary>
    public partial class VbsSettings : UserControl
    {
        public VbsSettings()
        {
            // Without this call the control's XAML content is never built.
            InitializeComponent();
        }
    }
}
