using System.Windows;

namespace Plugin.Device.Security.EntraIDBitlockerKeys
{
    public partial class DeviceEntraIDBitlockerRecoveryKeys : Window
    {
        public DeviceEntraIDBitlockerRecoveryKeys()
        {
            InitializeComponent();
        }
    }
}
