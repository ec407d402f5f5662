using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RunningProcesses
{
    public partial class RunningProcessesWindow : Window
    {
        public RunningProcessesWindow()
        {
            InitializeComponent();
        }
    }
}
