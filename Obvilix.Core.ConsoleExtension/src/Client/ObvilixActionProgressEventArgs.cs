/*
 * Event data for a progress report from an action job, holding its identifier, an intermediate
 * result and its input parameters.
 */
using System;
using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Client
{
    public class ObvilixActionProgressEventArgs : EventArgs
    {
        public Guid JobId { get; set; }

        public object Result { get; set; }

        public Dictionary<string, object> InputParameters { get; set; }
    }
}
