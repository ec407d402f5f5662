/*
 * Holds the apply step's form state. ScheduleDeployment, ScheduledTaskEnabled and TaskName raise
 * change notifications through SetProperty. The remaining properties are plain, so changing them
 * from code does not update bound controls.
 */
using System;
using Obvilix.Core.ConsoleExtension.Shared.UI;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.ApplyProfile
{
    public class ApplyProfileViewModel : ViewModelBase
    {
        private bool _scheduleDeployment;
        private bool _scheduledTaskEnabled;
        private string _taskName;

        /// <summary>
        /// Defaults to true. The action builder in ApplyProfileController chooses by
        /// ScheduleDeployment, not by this flag.
        /// </summary>
        public bool DeployImmediately { get; set; }

        public bool ScheduleDeployment
        {
            get => _scheduleDeployment;
            set => SetProperty(ref _scheduleDeployment, value, nameof(ScheduleDeployment));
        }

        public bool ScheduledTaskEnabled
        {
            get => _scheduledTaskEnabled;
            set => SetProperty(ref _scheduledTaskEnabled, value, nameof(ScheduledTaskEnabled));
        }

        public DateTime StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public TimeSpan? RepeatInterval { get; set; }

        public string TaskName
        {
            get => _taskName;
            set => SetProperty(ref _taskName, value, nameof(TaskName));
        }

        public ApplyProfileViewModel()
        {
            // Defaults to the local time at construction. It is converted to UTC when the
            // scheduled action is built.
            StartDate = DateTime.Now;
            DeployImmediately = true;
        }
    }
}
