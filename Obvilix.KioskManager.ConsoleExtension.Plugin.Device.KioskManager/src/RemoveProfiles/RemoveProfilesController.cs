/*
 * Drives the wizard step that rolls kiosk profiles back on a set of computers, either at once or
 * as a scheduled task. The controller owns the page and its view model and reports view model
 * changes to the wizard as changes of IsInputComplete. It also builds the ObvilixAction that
 * describes the work. A scheduled removal wraps the immediate RollbackProfile action inside a
 * TaskScheduler ScheduleTask action.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.WPF.Wizard;
using Obvilix.Core.DataStructures;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.RemoveProfiles
{
    public class RemoveProfilesController : WizardNodeControllerBase
    {
        private readonly RemoveProfilesPage _page;
        private readonly RemoveProfilesViewModel _vm;

        /// <summary>
        /// A null task name counts the same as an empty one.
        /// </summary>
        public override bool IsInputComplete
        {
            get
            {
                // If we're not scheduling removals, we don't care about this.
                if (!_vm.ScheduleRemoval)
                {
                    return true;
                }

                // If we are scheduling removals, we need a name.
                if (!string.IsNullOrEmpty(_vm.TaskName))
                {
                    return true;
                }

                return false;
            }
        }

        public RemoveProfilesController()
        {
            _page = new RemoveProfilesPage();
            _vm = new RemoveProfilesViewModel();
            _page.DataContext = _vm;
            _vm.PropertyChanged += Vm_PropertyChanged;
            Page = _page;
        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two fields affect completeness, so other changes are not forwarded to the
            // wizard.
            if (e.PropertyName == nameof(RemoveProfilesViewModel.ScheduleRemoval) ||
                e.PropertyName == nameof(RemoveProfilesViewModel.TaskName))
            {
                OnPropertyChanged(nameof(IsInputComplete));
            }
        }

        public ObvilixAction GetObvilixAction(IList<ConfigMgrObject> computers)
        {
            if (_vm.ScheduleRemoval)
            {
                ObvilixAction retVal = new ObvilixAction
                {
                    Plugin = "TaskScheduler",
                    Name = "ScheduleTask",
                    Parameters = new List<Dictionary<string, object>>()
                };

                var helperAction = GetObvilixActionHelper(computers);
                // The immediate action is carried as its plugin name, its action name and its
                // per-computer parameter list, together with the schedule settings. Dates are sent
                // as UTC, and EndDate stays null when no end is set.
                var parameters = new Dictionary<string, object>
                {
                    { "Plugin", helperAction.Plugin },
                    { "Action", helperAction.Name },
                    { "InputParameters", helperAction.Parameters },
                    { "DisplayName", _vm.TaskName },
                    { "StartDate", _vm.StartDate.ToUniversalTime() },
                    { "EndDate", _vm.EndDate?.ToUniversalTime() },
                    { "RepeatInterval", _vm.RepeatInterval }
                };
                ((List<Dictionary<string, object>>)retVal.Parameters).Add(parameters);

                return retVal;
            }

            return GetObvilixActionHelper(computers);
        }

        public bool IsScheduled()
        {
            return _vm.ScheduleRemoval;
        }

        /// <summary>
        /// Retrieves Obvilix action that will run immediately.  This is a separate function 
        /// because we need to wrap this around a scheduled task.
        /// </summary>
        /// <param name="computers"></param>
        /// <returns></returns>
        private ObvilixAction GetObvilixActionHelper(IList<ConfigMgrObject> computers)
        {
            var retVal = new ObvilixAction
            {
                Name = "RollbackProfile",
                Plugin = "KioskManager",
                Parameters = new List<Dictionary<string, object>>()
            };

            // Adds one parameter set per computer, each asking for a restart after the rollback.
            // With two computers the action has two entries, and an empty list gives an action
            // with none.
            foreach (var computer in computers)
            {
                ((List<Dictionary<string, object>>)retVal.Parameters).Add(new Dictionary<string, object>
                {
                    { "ComputerName", computer.Name },
                    { "IPAddress", computer.IpAddress },
                    { "RestartAfterRollback", true }
                });
            }
            return retVal;
        }
    }
}
