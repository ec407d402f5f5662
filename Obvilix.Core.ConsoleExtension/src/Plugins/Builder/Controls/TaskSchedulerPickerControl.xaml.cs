using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for TaskSchedulerPickerControl.xaml
    /// </summary>
    public partial class TaskSchedulerPickerControl : UserControl
    {
        public TaskSchedulerPickerControl()
        {
        }
    }
}
