using System.Windows;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.UserDevicesUsed
{
    public partial class UserDevicesUsedWindow : Window
    {
        public UserDevicesUsedWindow()
        {
            InitializeComponent();
        }
    }
}
