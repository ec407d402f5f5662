using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    public partial class RemovablePage : Page
    {
        public RemovablePage()
        {
            InitializeComponent();
        }
    }
}
