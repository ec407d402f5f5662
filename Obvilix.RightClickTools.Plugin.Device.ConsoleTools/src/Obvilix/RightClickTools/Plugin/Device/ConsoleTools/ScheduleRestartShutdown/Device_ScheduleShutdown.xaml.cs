using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ScheduleRestartShutdown
{
    public partial class Device_ScheduleShutdown : Window
    {
        public Device_ScheduleShutdown()
        {
            InitializeComponent();
        }
    }
}
