/*
 * Exposes the injected internal scheduler's job cancellation as a task-returning plugin operation
 * by forwarding the job id to it.
 */
using System;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Services.Scheduler;
using Obvilix.Core.Plugins.Scheduler.Abstractions;

namespace Obvilix.Core.Plugins.Scheduler
{
    internal class SchedulerPlugin : ISchedulerPlugin
    {
        private readonly ISchedulerInternal _scheduler;

        public SchedulerPlugin(ISchedulerInternal scheduler)
        {
            _scheduler = scheduler;
        }
        
        public Task CancelAction(Guid jobId)
        {
            _scheduler.CancelAction(jobId);
            // The cancellation call above finishes before this returns, so callers get a task that
            // is already complete.
            return Task.CompletedTask;
        }
    }
}
