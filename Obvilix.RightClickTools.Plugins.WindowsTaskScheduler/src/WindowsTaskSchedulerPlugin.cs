using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32.TaskScheduler;
using Obvilix.RightClickTools.Plugins.WindowsTaskScheduler.Abstractions;

namespace Obvilix.RightClickTools.Plugins.WindowsTaskScheduler
{
    /// <summary>
    /// Scheduled tasks of a device, through its Task Scheduler service (remote when the device is not this computer).
    /// Tasks are scheduled in the root folder of the library.
    /// </summary>
    public class WindowsTaskSchedulerPlugin : IWindowsTaskSchedulerPlugin
    {
        public void ScheduleTask(string computerName, string taskName, string executable, string arguments, DateTime? startDate,
            DateTime? endDate, TimeSpan? repetitionDuration, TimeSpan? repetitionInterval)
        {
            using (var taskService = Open(computerName))
            {
                var definition = taskService.NewTask();

                // without a start date the task only runs on demand (RunTask)
                if (startDate.HasValue)
                {
                    var trigger = new TimeTrigger(startDate.Value);
                    if (endDate.HasValue)
                    {
                        trigger.EndBoundary = endDate.Value;
                    }

                    if (repetitionInterval.HasValue)
                    {
                        trigger.Repetition.Interval = repetitionInterval.Value;
                        trigger.Repetition.Duration = repetitionDuration ?? TimeSpan.Zero;
                    }

                    definition.Triggers.Add(trigger);
                }

                definition.Actions.Add(new ExecAction(executable, string.IsNullOrEmpty(arguments) ? null : arguments));
                taskService.RootFolder.RegisterTaskDefinition(taskName, definition);
            }
        }

        public void DeleteTask(string computerName, string taskName)
        {
            using (var taskService = Open(computerName))
            {
                taskService.RootFolder.DeleteTask(taskName, true);
            }
        }

        public void RunTask(string computerName, string taskName)
        {
            using (var taskService = Open(computerName))
            {
                var task = taskService.GetTask(taskName) ?? throw new ArgumentException("Task " + taskName + " was not found on " + computerName);
                task.Run();
            }
        }

        public IEnumerable<ScheduledTask> ListTasks(string computerName)
        {
            using (var taskService = Open(computerName))
            {
                return taskService.AllTasks.Select(task => new ScheduledTask
                    {
                        Name = task.Name,
                        Path = task.Path,
                        State = task.State.ToString(),
                        Created = task.Definition.RegistrationInfo.Date,
                        Author = task.Definition.RegistrationInfo.Author,
                        Description = task.Definition.RegistrationInfo.Description,
                        NextRunTime = task.NextRunTime,
                        LastRunTime = task.LastRunTime,
                        LastRunResult = task.LastTaskResult
                    })
                    .ToList();
            }
        }

        private static TaskService Open(string computerName)
        {
            return IsLocal(computerName) ? new TaskService() : new TaskService(computerName);
        }

        private static bool IsLocal(string computerName)
        {
            return string.IsNullOrEmpty(computerName)
                   || computerName == "."
                   || computerName.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                   || computerName.Split('.')[0].Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
