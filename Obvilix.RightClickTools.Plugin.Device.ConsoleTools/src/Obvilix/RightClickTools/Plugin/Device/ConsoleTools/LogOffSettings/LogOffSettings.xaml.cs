using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.LogOffSettings
{
    public partial class LogOffSettings : Window
    {
        public LogOffSettings()
        {
            InitializeComponent();
        }

        private void LogOff_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
