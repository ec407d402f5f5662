using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    public partial class Encrypt : Window
    {
        public Encrypt()
        {
            InitializeComponent();
        }
    }
}
