using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;

namespace Obvilix.Core.ConsoleExtension.Plugin.TaskScheduler
{
    /// <summary>
    /// Opens the list of scheduled tasks.
    /// </summary>
    internal class ListScheduledTasksPlugin : IPlugin
    {
        public string DisplayName => "Scheduled Tasks";

        public Task<bool> UserHasPermission() => Task.FromResult(true);

        public Task Execute(InputParameters parameters)
        {
            new List_Scheduled_Tasks().Show();
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Opens the results of the scheduled tasks for the site of the selection.
    /// </summary>
    internal class ScheduledTaskResultsPlugin(IServiceProvider serviceProvider) : IPlugin
    {
        public string DisplayName => "Scheduled Task Results";

        public Task<bool> UserHasPermission() => Task.FromResult(true);

        public Task Execute(InputParameters parameters)
        {
            var viewModel = serviceProvider.GetRequiredService<ITaskResultDetailsViewModel>();
            viewModel.Init(parameters.SiteServer, parameters.SiteCode);
            new TaskResultDetailsWindow { DataContext = viewModel }.Show();
            return Task.CompletedTask;
        }
    }
}
