/*
 * Bindable state for the apply page. ScheduleDeployment, ScheduledTaskEnabled and TaskName raise
 * change notification through SetProperty. DeployImmediately, the dates and the repeat interval
 * are plain auto-properties that raise none, so the controller reads them only when it builds the
 * action.
 */
using System;
using Obvilix.Core.ConsoleExtension.Shared.UI;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ApplyProfile
{
	public class ApplyProfileViewModel : ViewModelBase
	{
		public Boolean DeployImmediately { get; set; }

		private Boolean _scheduleDeployment;
		public Boolean ScheduleDeployment
		{
			get { return _scheduleDeployment; }
			set { SetProperty(ref _scheduleDeployment, value); }
		}

		private Boolean _scheduledTaskEnabled;
		public Boolean ScheduledTaskEnabled
		{
			get { return _scheduledTaskEnabled; }
			set { SetProperty(ref _scheduledTaskEnabled, value); }
		}
		public DateTime StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public TimeSpan? RepeatInterval { get; set; }

		private String _taskName;
		public String TaskName
		{
			get { return _taskName; }
			set { SetProperty(ref _taskName, value); }
		}

		public ApplyProfileViewModel()
		{
			// This is local time. GetObvilixAction converts it to UTC when it builds the schedule.
			StartDate = DateTime.Now;
			DeployImmediately = true;
		}
	}
}
