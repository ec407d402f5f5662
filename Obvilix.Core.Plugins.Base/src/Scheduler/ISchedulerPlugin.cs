using System;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Scheduler.Abstractions
{
    /// <summary>
    /// Cancels running jobs of the action scheduler.
    /// </summary>
    public interface ISchedulerPlugin
    {
        Task CancelAction(Guid jobId);
    }
}
