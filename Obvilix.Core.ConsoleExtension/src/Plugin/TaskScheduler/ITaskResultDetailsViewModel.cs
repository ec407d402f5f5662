using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.Plugins.TaskScheduler.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    /// <summary>
    /// The scheduled-task results window: the scheduled tasks and, per run, the succeeded and failed rows.
    /// </summary>
    public interface ITaskResultDetailsViewModel
    {
        Command RefreshScheduledTasksCommand { get; set; }

        string SiteCode { get; set; }

        string SiteServer { get; set; }

        ObservableCollection<ScheduledTaskResultDesktop> TaskResults { get; }

        ObservableCollection<ScheduledTask> Tasks { get; }

        bool IsInitialized { get; }

        IDeviceContextMenuViewModel MenuViewModel { get; }

        ScheduledTask SelectedTask { get; set; }

        ScheduledTaskResultDesktop SelectedTaskResult { get; set; }

        void Init(string siteServer, string siteCode);
    }
}
