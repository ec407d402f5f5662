/*
 * Provides an ITaskResultDetailsViewModel filled with five sample scheduled tasks and five
 * matching task results. Each result holds one successful row and one failed row. The constructor
 * builds everything and selects the first task and the first result. Init does nothing and
 * IsInitialized is always true, so callers never wait for loading.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Plugin.TaskScheduler;
using Obvilix.Windows.Input;
using Obvilix.Core.Plugins.TaskScheduler.Abstractions;
using Microsoft.Extensions.Logging;
using ScheduledTask = Obvilix.Core.Plugins.TaskScheduler.Abstractions.ScheduledTask;
using DataGridViewModel = Obvilix.Core.ConsoleExtension.Shared.UI.DataGridViewModel;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    class FakeTaskResultDetailsViewModel : ITaskResultDetailsViewModel
    {
        public Command RefreshScheduledTasksCommand { get; set; } = new Command(() => { }, true);

        public string SiteCode { get; set; } = "dev";

        public string SiteServer { get; set; } = "localhost";

        public ObservableCollection<ScheduledTaskResultDesktop> TaskResults { get; } = new ObservableCollection<ScheduledTaskResultDesktop>();

        public ObservableCollection<ScheduledTask> Tasks { get; } = new ObservableCollection<ScheduledTask>();

        public FakeTaskResultDetailsViewModel()
        {
            // Repeats the initializer values; they must be set before the loop, because every grid
            // and result below is built from them.
            SiteServer = "localhost";
            SiteCode = "dev";
            
            // Five passes, i = 0 to 4, giving tasks "Task 0" to "Task 4" and results "Test Success
            // 0" to "Test Success 4".
            for (var i = 0; i < 5; i++)
            {
                Tasks.Add(new ScheduledTask {DisplayName = string.Format("Task {0}", i), StartDate = DateTime.Now});
                var successViewModel = new DataGridViewModel(SiteServer, SiteCode, null);
                successViewModel.Items.Add(new FlattenedObvilixResult() { IsSuccessful = true, Result = "Success message.", Title = string.Format("Success {0}", i) } );
                var failedViewModel = new DataGridViewModel(SiteServer, SiteCode, null);
                failedViewModel.Items.Add(new FlattenedObvilixResult() { IsSuccessful = false, ErrorMessage = string.Format("Error message {0}.", i), ErrorUrl = string.Format("http://localhost/error{0}", i), Title = string.Format("Error {0}", i) });
                
                // MenuViewModel is read on each pass, and its getter creates a new object every
                // time, so no two results share a menu view model.
                TaskResults.Add(new ScheduledTaskResultDesktop(SiteServer, SiteCode, MenuViewModel, (ILogger)null)
                {
                    DisplayName = string.Format("Test Success {0}", i),
                    Date = DateTime.Now, 
                    Success = successViewModel,
                    Failed = failedViewModel
                });
            }

            // Depends on the loop having added entries, since First throws on an empty collection.
            SelectedTask = Tasks.First();
            SelectedTaskResult = TaskResults.First();
        }

        public bool IsInitialized => true;

        /// <summary>
        /// Expression-bodied, so every read returns a fresh instance rather than a stored one.
        /// </summary>
        public IDeviceContextMenuViewModel MenuViewModel => new FakeDeviceContextMenuViewModel();

        public ScheduledTask SelectedTask { get; set; }

        public ScheduledTaskResultDesktop SelectedTaskResult { get; set; }

        /// <summary>
        /// Ignores its arguments; the site values come only from the initializers and the
        /// constructor.
        /// </summary>
        public void Init(string siteServer, string siteCode)
        {
        }
    }
}
