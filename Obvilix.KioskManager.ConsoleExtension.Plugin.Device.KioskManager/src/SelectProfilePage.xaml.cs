using System.Windows.Controls;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager
{
    /// <summary>
    /// Logic for SelectProfilePage.xaml
    /// </summary>
    public partial class SelectProfilePage : Page
    {
        /// <summary>
        /// Select profile page constructor
        /// </summary>
        public SelectProfilePage()
        {
            this.InitializeComponent();
        }
    }
}
