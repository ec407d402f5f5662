using System;
using Obvilix.Core.Common.Reactive;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.RunActionPage
{
    /// <summary>
    /// Run now or schedule the action as a task (only with a management server).
    /// </summary>
    public class RunActionViewModel : ObservableObject
    {
        private bool _scheduleAction;
        private string _taskName;
        private DateTime _startDate = DateTime.Now;
        private DateTime? _endDate;
        private TimeSpan? _repeatInterval;

        public bool ScheduledTaskEnabled { get; set; }

        public bool ScheduleAction { get => _scheduleAction; set => SetProperty(ref _scheduleAction, value); }

        public string TaskName { get => _taskName; set => SetProperty(ref _taskName, value); }

        public DateTime StartDate { get => _startDate; set => SetProperty(ref _startDate, value); }

        public DateTime? EndDate { get => _endDate; set => SetProperty(ref _endDate, value); }

        public TimeSpan? RepeatInterval { get => _repeatInterval; set => SetProperty(ref _repeatInterval, value); }
    }
}
