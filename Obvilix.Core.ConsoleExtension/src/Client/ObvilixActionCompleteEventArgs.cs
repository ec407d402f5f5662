/*
 * Event data carrying the identifier of the job whose action completed.
 */
using System;

namespace Obvilix.Core.ConsoleExtension.Client
{
    public class ObvilixActionCompleteEventArgs : EventArgs
    {
        public Guid JobId { get; set; }
    }
}
