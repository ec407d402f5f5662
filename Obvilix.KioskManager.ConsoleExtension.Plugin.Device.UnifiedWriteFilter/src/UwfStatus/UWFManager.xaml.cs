/*
 * Code-behind for a status window. Refresh hands the work to the view model bound as DataContext.
 * Help asks the system to open an online help page and shows a message box if starting it throws.
 * Two tab buttons switch which of two panels is shown.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.UwfStatus
{
    /// <summary>
    /// Interaction logic for UWFManager.xaml
    /// </summary>
    public partial class UWFManager : Window
    {
        public UWFManager()
        {
            InitializeComponent();
        }

        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            // The view model is looked up at click time, so a DataContext assigned after
            // construction is the one that gets used.
            var model = this.DataContext as UWFManagerViewModel;
            model.RunAction();
        }
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://docs.kiosk-help.example/features/Enterprise_Tools/Unified_Write_Filter/index.html");
            }
            catch
            {
                MessageBox.Show("Failed to open website https://docs.kiosk-help.example/features/Enterprise_Tools/Unified_Write_Filter/index.html");
            }
        }
        /// <summary>
        /// Each tab handler marks its own button bold and shows its panel; Hidden, unlike
        /// Collapsed, keeps the hidden panel's layout space.
        /// </summary>
        private void CurrentSession(object sender, RoutedEventArgs e)
        {
            NextSessionButton.FontWeight = FontWeights.Normal;
            NextBox.Visibility = Visibility.Hidden;
            CurrentSessionButton.FontWeight = FontWeights.Bold;
            CurrentBox.Visibility = Visibility.Visible;
        }
        private void NextSession(object sender, RoutedEventArgs e)
        {
            CurrentSessionButton.FontWeight = FontWeights.Normal;
            CurrentBox.Visibility = Visibility.Hidden;
            NextSessionButton.FontWeight = FontWeights.Bold;
            NextBox.Visibility = Visibility.Visible;
        }
    }
}
