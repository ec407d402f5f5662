/*
 * Code-behind for the wizard window; its constructor only loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter
{
    /// <summary>
    /// Interaction logic for WizardWindow.xaml
    /// </summary>
    public partial class WizardWindow : Window
    {
        public WizardWindow()
        {
            InitializeComponent();
        }
    }
}
