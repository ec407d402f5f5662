/*
 * Describes an action waiting to run: its id, plugin and action name, parameter dictionaries, and
 * async callbacks for progress and completion events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Services.Actions
{
    public class QueuedAction
    {
        public Guid Id { get; set; }

        public string Plugin { get; set; }

        public string Name { get; set; }

        public List<Dictionary<string, object>> Parameters { get; set; }

        public Func<ActionProgressEventArgs, Task> ProgressCallback { get; set; }

        public Func<ActionCompleteEventArgs, Task> CompleteCallback { get; set; }
    }
}
