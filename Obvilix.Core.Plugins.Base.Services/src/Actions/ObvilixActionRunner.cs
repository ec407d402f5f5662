using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services.Scheduler;

namespace Obvilix.Core.Plugins.Base.Services.Actions
{
    /// <summary>
    /// Finds the action of a registered plugin by name, refuses it unless a license grants it, and hands
    /// its parameter sets to the scheduler. Each job keeps the DI scope its plugin was built in until the
    /// scheduler reports it complete.
    /// </summary>
    internal class ObvilixActionRunner : IObvilixActionRunner
    {
        private readonly IServiceScopeFactory _scopeFactory;
        private readonly ISchedulerInternal _scheduler;
        private readonly ILogger<ObvilixActionRunner> _logger;
        private readonly ConcurrentDictionary<Guid, RunningJob> _jobs = new();

        public ObvilixActionRunner(IServiceScopeFactory scopeFactory, ISchedulerInternal scheduler, ILogger<ObvilixActionRunner> logger)
        {
            _scopeFactory = scopeFactory;
            _scheduler = scheduler;
            _logger = logger;
        }

        public Task<Guid?> RunAction(string plugin, string action, List<Dictionary<string, object>> parameters,
            Func<ActionProgressEventArgs, Task> progressCallback, Func<ActionCompleteEventArgs, Task> completeCallback)
        {
            var jobId = Guid.NewGuid();
            var job = StartJob(jobId, plugin, action);

            var children = parameters.Select(p => new GenericJob { Delegate = job.Action.Action, Parameters = p }).ToList();
            _scheduler.ScheduleAction(children, jobId, progressCallback, Complete(completeCallback));

            return Task.FromResult<Guid?>(jobId);
        }

        public Task<Guid> RunActionStreamed(string plugin, string action,
            Func<ActionProgressEventArgs, Task> progressCallback, Func<ActionCompleteEventArgs, Task> completeCallback)
        {
            var jobId = Guid.NewGuid();
            StartJob(jobId, plugin, action);

            _scheduler.ScheduleStreamedAction(jobId, progressCallback, Complete(completeCallback));

            return Task.FromResult(jobId);
        }

        public void AddStreamedInput(Guid jobId, string plugin, string action, Dictionary<string, object> parameters)
        {
            var job = _jobs[jobId];

            _scheduler.AddStreamedInputs(jobId, new List<GenericJob> { new GenericJob { Delegate = job.Action.Action, Parameters = parameters } });
        }

        public void CompleteStreamedInputs(Guid jobId)
        {
            _scheduler.CompleteStreamedInputs(jobId);
        }

        public Task CancelAction(Guid jobId)
        {
            return _scheduler.CancelAction(jobId);
        }

        private RunningJob StartJob(Guid jobId, string pluginName, string actionName)
        {
            var scope = _scopeFactory.CreateScope();

            try
            {
                var action = FindAction(scope.ServiceProvider, pluginName, actionName);

                CheckLicense(scope.ServiceProvider, pluginName, action);

                var job = new RunningJob(scope, action);
                _jobs[jobId] = job;

                _logger.LogDebug("Starting job {JobId} for {Plugin}:{Action}", jobId, pluginName, action.Name);

                return job;
            }
            catch
            {
                scope.Dispose();
                throw;
            }
        }

        private Func<ActionCompleteEventArgs, Task> Complete(Func<ActionCompleteEventArgs, Task> completeCallback)
        {
            return async args =>
            {
                try
                {
                    if (completeCallback is not null)
                    {
                        await completeCallback(args).ConfigureAwait(false);
                    }
                }
                finally
                {
                    if (_jobs.TryRemove(args.JobId, out var job))
                    {
                        job.Scope.Dispose();
                    }
                }
            };
        }

        /// <summary>
        /// Plugin and action names are matched ignoring case; several plugins may share a name.
        /// </summary>
        private static IObvilixServerAction FindAction(IServiceProvider serviceProvider, string pluginName, string actionName)
        {
            foreach (var plugin in serviceProvider.GetServices<RegisteredPlugin>()
                         .Where(p => string.Equals(p.Name, pluginName, StringComparison.OrdinalIgnoreCase))
                         .Select(p => (IObvilixServerPlugin)serviceProvider.GetRequiredService(p.PluginType)))
            {
                var name = plugin.GetActions()
                    .Select(a => a.Name)
                    .FirstOrDefault(n => string.Equals(n, actionName, StringComparison.OrdinalIgnoreCase));

                if (name is not null)
                {
                    return plugin.GetAction(name);
                }
            }

            throw new ArgumentException($"Action {actionName} of plugin {pluginName} was not found");
        }

        /// <summary>
        /// An action runs when a valid license status grants it: a license type among the types the action
        /// names (any license when it names none), or the plugin command listed as authorized by the license.
        /// </summary>
        private void CheckLicense(IServiceProvider serviceProvider, string pluginName, IObvilixServerAction action)
        {
            var licenseProvider = serviceProvider.GetRequiredService<ILicenseProvider>();

            // The providers may await on the caller's context; the status is fetched off it so callers
            // that block on RunAction do not deadlock, and the refusal is thrown before a job id exists.
            var statuses = Task.Run(() => licenseProvider.GetLicenseStatus()).GetAwaiter().GetResult()
                           ?? Enumerable.Empty<ObvilixLicenseTypeStatus>();

            foreach (var status in statuses.Where(s => IsValid(s.Status)))
            {
                if (action.LicenseType == 0 || (status.LicenseType & action.LicenseType) != 0)
                {
                    return;
                }

                if (status.AuthorizedPluginCommands?.Any(c =>
                        string.Equals(c.Item1, pluginName, StringComparison.OrdinalIgnoreCase) &&
                        string.Equals(c.Item2, action.Name, StringComparison.OrdinalIgnoreCase)) == true)
                {
                    return;
                }
            }

            _logger.LogWarning("No valid license for {Plugin}:{Action} (requires {LicenseType})", pluginName, action.Name, action.LicenseType);

            throw new InvalidLicenseException();
        }

        private static bool IsValid(ObvilixLicenseFileStatus status)
        {
            return status == ObvilixLicenseFileStatus.Valid || status == ObvilixLicenseFileStatus.ExpirationPending;
        }

        private sealed class RunningJob
        {
            public RunningJob(IServiceScope scope, IObvilixServerAction action)
            {
                Scope = scope;
                Action = action;
            }

            public IServiceScope Scope { get; }

            public IObvilixServerAction Action { get; }
        }
    }
}
