/*
 * Holds an observable collection of scheduled tasks that starts empty and raises change
 * notifications when tasks are added or removed, so views bound to it can update.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using System.Collections.ObjectModel;
using Obvilix.RightClickTools.Plugins.WindowsTaskScheduler.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    public class ScheduledTasksViewModel
    {
        public ObservableCollection<ScheduledTask> ScheduledTasks { get; set; } = new ObservableCollection<ScheduledTask>();
    }
}
