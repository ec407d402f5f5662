/*
 * Code-behind for a WPF window whose constructor only loads the markup; no other logic is defined
 * here.
 */
using System.Windows;
using Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ManageUwfProfiles;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ManageExclusionSets
{
    public partial class ManageExclusionSetsWindow : Window
    {
        public ManageExclusionSetsWindow()
        {
            InitializeComponent();
        }

    }
}
