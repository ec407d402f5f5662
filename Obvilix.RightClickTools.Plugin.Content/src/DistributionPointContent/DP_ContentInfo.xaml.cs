/*
 * Code-behind for a WPF window; its constructor only loads the layout declared in XAML.
 */
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Content.DistributionPointContent
{
    /// <summary>
    /// Interaction logic for DP-ContentInfo.xaml
    /// </summary>
    public partial class DP_ContentInfo : Window
    {
        public DP_ContentInfo()
        {
            // Builds the XAML-declared controls, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
