/*
 * Serializable reply to an update request, holding a completion flag, result envelopes, a partial
 * result, a total count and an optional job ID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.Plugins.Base.Abstractions;

[DataContract]
public class RequestUpdateResult
{
    [DataMember] public bool Complete { get; set; }
    [DataMember] public List<ObvilixResultEnvelope> Results { get; set; } = new();
    [DataMember] public PartialObvilixResult PartialResult { get; set; }
    [DataMember] public int TotalResults { get; set; }
    [DataMember] public Guid? JobID { get; set; }
}
