/*
 * Data contract for a job identified by JobId, with a completion flag and a list of result
 * envelopes that starts empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.DataStructures
{
    [DataContract]
    public class ObvilixActionResult
    {
        [DataMember]
        public Guid JobId { get; set; }

        [DataMember]
        public bool Complete { get; set; }

        [DataMember]
        public List<ObvilixResultEnvelope> Results { get; set; } = new List<ObvilixResultEnvelope>();
    }
}
