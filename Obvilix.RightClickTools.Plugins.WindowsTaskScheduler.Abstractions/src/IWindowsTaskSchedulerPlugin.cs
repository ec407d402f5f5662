using System;
using System.Collections.Generic;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.WindowsTaskScheduler.Abstractions {

    [Plugin("WindowsTaskScheduler")]
    public interface IWindowsTaskSchedulerPlugin : IObvilixServerPluginInterface {

        /// <summary>
        /// Schedules a task to run on a specified computer at defined dates and times.
        /// </summary>
        /// <param name="computerName">The name of the computer where the task will be scheduled.</param>
        /// <param name="taskName">The name of the task to be scheduled.</param>
        /// <param name="executable">The executable command to be run, e.g., "write-output test".</param>
        /// <param name="arguments">The execution arguments</param>
        /// <param name="startDate">Optional start date and time for when the task should start.</param>
        [DeviceAction(LicenseType.Essential, Name = Actions.ScheduleTask)]
        void ScheduleTask([InputParameter("ComputerName")] string computerName,
            [InputParameter("TaskName")] string taskName, [InputParameter("Executable")]string executable, [InputParameter("Arguments")] string arguments, [InputParameter("StartDate")] DateTime? startDate, [InputParameter("EndDate")] DateTime? endDate, [InputParameter("RepetitionDuration")] TimeSpan? repetitionDuration,
            [InputParameter("RepetitionInterval")] TimeSpan? repetitionInterval);

        /// <summary>
        /// Deletes a scheduled task on a specified computer.
        /// </summary>
        /// <param name="computerName">The name of the computer from which the task should be deleted.</param>
        /// <param name="taskName">The name of the task to be deleted.</param>
        [DeviceAction(LicenseType.Essential, Name = Actions.DeleteTask)]
        void DeleteTask([InputParameter("ComputerName")] string computerName, [InputParameter("TaskName")] string taskName);

        /// <summary>
        /// Runs a scheduled task on a specified computer.
        /// </summary>
        /// <param name="computerName">The name of the computer where the task is scheduled to run.</param>
        /// <param name="taskName">The name of the task to run.</param>
        [DeviceAction(LicenseType.Essential, Name = Actions.RunTask)]
        void RunTask([InputParameter("ComputerName")] string computerName, [InputParameter("TaskName")] string taskName);

        /// <summary>
        /// Lists all scheduled tasks on a specified computer.
        /// </summary>
        /// <param name="computerName">The name of the computer from which to list scheduled tasks.</param>
        /// <returns>An enumerable collection of scheduled task DTOs.</returns>
        [DeviceAction(LicenseType.Essential, Name = Actions.ListTasks)]
        IEnumerable<ScheduledTask> ListTasks([InputParameter("ComputerName")] string computerName);
    }
}
