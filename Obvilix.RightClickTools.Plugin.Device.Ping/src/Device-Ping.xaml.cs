using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.Ping
{
    /// <summary>
    /// Interaction logic for Device_Ping
    /// </summary>
    public partial class Device_Ping : Window
    {
        public Device_Ping()
        {
            InitializeComponent();
        }
    }
}
