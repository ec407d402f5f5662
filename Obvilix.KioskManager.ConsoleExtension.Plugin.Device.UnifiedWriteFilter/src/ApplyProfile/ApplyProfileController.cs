/*
 * Wizard page controller that lets the user choose between deploying now or on a schedule, and
 * turns that choice into an action description. The constructor binds the page to a new view model
 * and listens for its changes, so the wizard is told when IsInputComplete may have changed.
 * GetObvilixAction always builds a per-computer ApplyProfile action first. When scheduling is on,
 * it wraps that action in a single TaskScheduler ScheduleTask action that carries the inner
 * plugin, name, parameters and schedule values.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.DataStructures;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using Obvilix.WPF.Wizard;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Controls;
using System;
using System.Windows;
using Obvilix.Core.Common.Reactive;
using Obvilix.Windows.Input;
using Microsoft.Extensions.Logging;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ApplyProfile
{
	public class ApplyProfileController : WizardNodeControllerBase
	{
		private readonly ApplyProfileViewModel _vm;
		private readonly ApplyProfilePage _page;


		/// <summary>
		/// Input is complete when scheduling is off, or when it is on and a task name is given. For
		/// example, ScheduleDeployment true with TaskName "" gives false.
		/// </summary>
		public override bool IsInputComplete
		{
			get { return !_vm.ScheduleDeployment || !string.IsNullOrEmpty(_vm.TaskName); }
		}

		public ApplyProfileController()
		{
			_page = new ApplyProfilePage();
			_vm = new ApplyProfileViewModel();
			_page.DataContext = _vm;
			Page = _page;
			_vm.PropertyChanged += Vm_PropertyChanged;
		}

		/// <summary>
		/// Only the two properties that IsInputComplete reads trigger re-notification, so the
		/// wizard re-checks completeness exactly when they change.
		/// </summary>
		private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ApplyProfileViewModel.ScheduleDeployment) || e.PropertyName == nameof(ApplyProfileViewModel.TaskName))
				OnPropertyChanged(nameof(IsInputComplete));
		}

		public ObvilixAction GetObvilixAction(IList<ConfigMgrObject> computers, UnifiedWriteFilterProfile selectedProfile)
		{
			if (_vm.ScheduleDeployment)
			{
				// The scheduled form nests the immediate action: it has one parameter dictionary
				// whose InputParameters value is the whole per-computer list.
				var obvilixAction = new ObvilixAction
				{
					Plugin = "TaskScheduler",
					Name = "ScheduleTask",
					Parameters = new List<Dictionary<string, object>>()
				};
				var obvilixActionHelper = GetObvilixActionHelper(computers, selectedProfile);
				// StartDate is converted to UTC. A null EndDate passes through as null, and
				// RepeatInterval may also be null.
				var parameters = new Dictionary<string, Object>
				{
					{ "Plugin", obvilixActionHelper.Plugin },
					{ "Action", obvilixActionHelper.Name },
					{ "InputParameters", obvilixActionHelper.Parameters },
					{ "DisplayName", _vm.TaskName },
					{ "StartDate", _vm.StartDate.ToUniversalTime() },
					{ "EndDate", _vm.EndDate.HasValue ? _vm.EndDate.Value.ToUniversalTime() : _vm.EndDate },
					{ "RepeatInterval", _vm.RepeatInterval }
				};
				((List<Dictionary<string, object>>)obvilixAction.Parameters).Add(parameters);
				return obvilixAction;
			}
			else
			{
				return GetObvilixActionHelper(computers, selectedProfile);
			}
		}

		public bool IsScheduled()
		{
			return _vm.ScheduleDeployment;
		}

		private ObvilixAction GetObvilixActionHelper(IList<ConfigMgrObject> computers, UnifiedWriteFilterProfile selectedProfile)
		{
			var obvilixAction = new ObvilixAction
			{
				Name = "ApplyProfile",
				Plugin = "UnifiedWriteFilter",
				Parameters = new List<Dictionary<string, object>>()
			};
			// Each computer gets its own dictionary, all carrying the same profile Guid. An empty
			// computer list yields an action with no parameter entries.
			foreach (var computer in computers)
			{
				((List<Dictionary<string, object>>)obvilixAction.Parameters).Add(new Dictionary<string, object>
				{
					{ "ComputerName", computer.Name },
					{ "IPAddress", computer.IpAddress },
					{"ProfileID", selectedProfile.Guid }
				});
			}

			return obvilixAction;
		}
	}
}
