using System;
using System.Runtime.Serialization;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.Plugins.Base.Abstractions;

[DataContract]
public class RunActionResult
{
    /// <summary>
    /// ID of the action that was initiated in order to get this result. This refers to the when the action was initiated, not necessarily the database ID of the action.
    /// </summary>
    [DataMember] public Guid ParentJobID { get; set; }

    /// <summary>
    /// This is set when a partial result is returned in order to request updates of partial results.
    /// </summary>
    [DataMember] public Guid ChildJobID { get; set; }

    /// <summary>
    /// Connection ID of the currently connected SignalR when this request is returned. It is intended that the user will request updates from this connection.
    /// </summary>
    [DataMember] public string ConnectionID { get; set; }

    /// <summary>
    /// Action that's finished execution
    /// </summary>
    [DataMember] public ObvilixAction Action { get; set; }
}
