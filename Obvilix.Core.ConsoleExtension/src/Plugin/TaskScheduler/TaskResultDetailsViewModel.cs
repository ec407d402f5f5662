using System;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.Plugins.TaskScheduler.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    /// <summary>
    /// Lists the scheduled tasks of the TaskScheduler server plug-in.
    /// </summary>
    internal class TaskResultDetailsViewModel : ViewModelBase, ITaskResultDetailsViewModel
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly ILogger<TaskResultDetailsViewModel> _logger;
        private ScheduledTask _selectedTask;
        private ScheduledTaskResultDesktop _selectedTaskResult;

        public TaskResultDetailsViewModel(IObvilixClientFactory clientFactory, IDeviceContextMenuViewModel menuViewModel, ILogger<TaskResultDetailsViewModel> logger)
        {
            _clientFactory = clientFactory;
            _logger = logger;
            MenuViewModel = menuViewModel;
            RefreshScheduledTasksCommand = new Command(RefreshScheduledTasks, true);
        }

        public Command RefreshScheduledTasksCommand { get; set; }

        public string SiteCode { get; set; }

        public string SiteServer { get; set; }

        public ObservableCollection<ScheduledTaskResultDesktop> TaskResults { get; } = new ObservableCollection<ScheduledTaskResultDesktop>();

        public ObservableCollection<ScheduledTask> Tasks { get; } = new ObservableCollection<ScheduledTask>();

        public bool IsInitialized { get; private set; }

        public IDeviceContextMenuViewModel MenuViewModel { get; }

        public ScheduledTask SelectedTask { get => _selectedTask; set => SetProperty(ref _selectedTask, value); }

        public ScheduledTaskResultDesktop SelectedTaskResult { get => _selectedTaskResult; set => SetProperty(ref _selectedTaskResult, value); }

        public void Init(string siteServer, string siteCode)
        {
            SiteServer = siteServer;
            SiteCode = siteCode;
            IsInitialized = true;
            RefreshScheduledTasks();
        }

        private async void RefreshScheduledTasks()
        {
            try
            {
                var tasks = await _clientFactory.CreateClient().RunActionWithMultipleResults<ScheduledTask>("TaskScheduler", "ListScheduledTasks");
                Tasks.Clear();
                foreach (var task in tasks ?? Enumerable.Empty<ScheduledTask>())
                    Tasks.Add(task);
                SelectedTask = Tasks.FirstOrDefault();
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Failed to list the scheduled tasks");
            }
        }
    }
}
