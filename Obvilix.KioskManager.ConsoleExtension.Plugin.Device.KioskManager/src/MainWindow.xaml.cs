using System.Windows;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager
{
    /// <summary>
    /// Logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Main window constructor
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
        }
    }
}
