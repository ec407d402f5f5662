/*
 * Runs the wizard step where the user chooses to apply a profile now or to schedule it, and turns
 * that choice into an action. The view model's change events feed IsInputComplete, so the wizard
 * can block Finish while a scheduled task has no name. GetObvilixAction returns either the plain
 * "ApplyProfile" action or a "ScheduleTask" action that wraps it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Windows.Input;
using Obvilix.WPF.Wizard;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.ApplyProfile
{
    using System.ComponentModel;

    public class ApplyProfileController : WizardNodeControllerBase
    {
        private readonly ApplyProfileViewModel _vm;
        private readonly ApplyProfilePage _page;

        public override bool IsInputComplete 
        { 
            get 
            { 
                // Require task name only if scheduling is enabled
                return !_vm.ScheduleDeployment || !string.IsNullOrEmpty(_vm.TaskName);
            } 
        }

        public ApplyProfileController(IObvilixServerUrlProvider urlProvider)
        {
            _page = new ApplyProfilePage();
            // Scheduling is offered only when the server URI is not blank.
            _vm = new ApplyProfileViewModel { ScheduledTaskEnabled = !string.IsNullOrWhiteSpace(urlProvider.GetServerUri()) };
            _page.DataContext = _vm;
            Page = _page;
            
            // Subscribe to property changes to update IsInputComplete
            _vm.PropertyChanged += Vm_PropertyChanged;
        }

        /// <summary>
        /// Forwards changes that affect input completeness, so the wizard re-checks IsInputComplete
        /// whenever scheduling is toggled or the task name is edited.
        /// </summary>
        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ApplyProfileViewModel.ScheduleDeployment) || 
                e.PropertyName == nameof(ApplyProfileViewModel.TaskName))
            {
                OnPropertyChanged(nameof(IsInputComplete));
            }
        }

        /// <summary>
        /// For example, scheduling for 2 computers returns one TaskScheduler action with a single
        /// parameter dictionary. Its "InputParameters" entry holds the 2 ApplyProfile dictionaries.
        /// </summary>
        public ObvilixAction GetObvilixAction(IList<ConfigMgrObject> computers, string selectedProfile)
        {
            if (_vm.ScheduleDeployment)
            {
                var scheduleAction = new ObvilixAction
                {
                    Plugin = "TaskScheduler",
                    Name = "ScheduleTask",
                    Parameters = new List<Dictionary<string, dynamic>>()
                };

                ObvilixAction helperAction = GetObvilixActionHelper(computers, selectedProfile);

                var parameters = new Dictionary<string, dynamic>
                {
                    {"Plugin", helperAction.Plugin},
                    {"Action", helperAction.Name},
                    {"InputParameters", helperAction.Parameters},
                    {"DisplayName", _vm.TaskName},
                    {"StartDate", _vm.StartDate.ToUniversalTime()},
                    {"EndDate", _vm.EndDate?.ToUniversalTime()},
                    {"RepeatInterval", _vm.RepeatInterval}
                };

                scheduleAction.Parameters.Add(parameters);

                return scheduleAction;
            }

            return GetObvilixActionHelper(computers, selectedProfile);
        }

        public bool IsScheduled()
        {
            return _vm.ScheduleDeployment;
        }

        private ObvilixAction GetObvilixActionHelper(IList<ConfigMgrObject> computers, string selectedProfile)
        {
            var obvilixAction = new ObvilixAction
            {
                Name = "ApplyProfile",
                Plugin = "KioskManager",
                Parameters = new List<Dictionary<string, dynamic>>()
            };

            foreach (var computer in computers)
            {
                // Each computer gets its own dictionary. RestartAfterProfileApplied is always
                // true.
                obvilixAction.Parameters.Add(new Dictionary<string, dynamic>
                {
                    {"ComputerName", computer.Name},
                    {"IPAddress", computer.IpAddress},
                    {"ProfileName", selectedProfile },
                    {"RestartAfterProfileApplied", true}
                });
            }

            return obvilixAction;
        }
    }
}
