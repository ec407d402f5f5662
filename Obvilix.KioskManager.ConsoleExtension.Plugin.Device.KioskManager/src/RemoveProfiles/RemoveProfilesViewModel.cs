using System;
using Obvilix.Core.ConsoleExtension.Shared.UI;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.RemoveProfiles
{
    /// <summary>
    /// Whether the profile removal runs now or as a scheduled task, and that task's name and schedule.
    /// </summary>
    public class RemoveProfilesViewModel : ViewModelBase
    {
        private bool _scheduleRemoval;
        private string _taskName;

        public bool ScheduleRemoval
        {
            get => _scheduleRemoval;
            set => SetProperty(ref _scheduleRemoval, value, nameof(ScheduleRemoval));
        }

        public string TaskName
        {
            get => _taskName;
            set => SetProperty(ref _taskName, value, nameof(TaskName));
        }

        public DateTime StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public TimeSpan? RepeatInterval { get; set; }

        public RemoveProfilesViewModel()
        {
            StartDate = DateTime.Now;
        }
    }
}
