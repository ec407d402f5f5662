/*
 * A WPF user control whose content comes entirely from its XAML markup, loaded on construction.
 */
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.Cache
{
    public partial class CacheTextBoxControl : UserControl
    {
        public CacheTextBoxControl()
        {
            InitializeComponent();
        }
    }
}
