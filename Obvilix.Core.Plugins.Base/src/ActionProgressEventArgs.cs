/*
 * Carries a job's progress: a batch of result envelopes in Data, or a single item in DataStreamed.
 */
using Obvilix.Core.DataStructures;

using System;
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base
{
    public class ActionProgressEventArgs : EventArgs
    {
        public Guid JobId { get; set; }

        /// <summary>
        /// Starts as a non-null empty list, as DataStreamed starts as an empty envelope.
        /// </summary>
        public IList<ObvilixResultEnvelope> Data { get; set; } = new List<ObvilixResultEnvelope>();

        public ObvilixResultEnvelope DataStreamed { get; set; } = new ObvilixResultEnvelope();
    }
}
