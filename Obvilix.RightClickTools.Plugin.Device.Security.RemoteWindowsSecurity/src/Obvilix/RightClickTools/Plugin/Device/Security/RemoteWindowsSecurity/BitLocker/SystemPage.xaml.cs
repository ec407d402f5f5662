using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    public partial class SystemPage : Page
    {
        public SystemPage()
        {
            InitializeComponent();
        }
    }
}
