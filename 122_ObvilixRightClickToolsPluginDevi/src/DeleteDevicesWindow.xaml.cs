using System.Windows;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.DevicesNode.DeleteDevices
{
    public partial class DeleteDevicesWindow : Window
    {
        public DeleteDevicesWindow()
        {
            InitializeComponent();
        }
    }
}
