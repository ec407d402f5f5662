/*
 * Event data naming the job whose action has finished running.
 */
using System;

namespace Obvilix.Core.Plugins.Base
{
    public class ActionCompleteEventArgs : EventArgs
    {
        public Guid JobId { get; set; }
    }
}
