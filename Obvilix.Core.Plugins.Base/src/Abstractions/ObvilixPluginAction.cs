/*
 * Describes one plugin action as a serializable record: its identity, required permission, HTTP
 * verb, audit level, valid scopes, licensing, routing flags, inputs, outputs and return type,
 * exposed through IObvilixPluginResult.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Attributes;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.Plugins.Base.Abstractions;

[DataContract]
public class ObvilixPluginAction : IObvilixPluginResult
{
    [DataMember] public string PluginName { get; set; }
    [DataMember] public string Name { get; set; }
    [DataMember] public ActionType Type { get; set; }
    [DataMember] public string RequiredPermission { get; set; }
    [DataMember] public HttpVerb HttpVerb { get; set; }
    [DataMember] public AuditLevel AuditLevel { get; set; }
    [DataMember] public ScopeClass ValidScopes { get; set; }
    [DataMember] public bool HideFromBuilderAction { get; set; }
    [DataMember] public bool AllowDirectExecution { get; set; }
    [DataMember] public bool HasIScopableInputs { get; set; }
    [DataMember] public LicenseType LicenseType { get; set; }
    /// <summary>
    /// Both parameter collections start empty when constructed, not null.
    /// </summary>
    [DataMember] public List<InputParameter> InputParameters { get; set; } = new();
    [DataMember] public Dictionary<string, SanitizedType> OutputParameters { get; set; } = new();
    [DataMember] public bool IsAgentRoutableAction { get; set; }
    [DataMember] public bool IsFastChannelRoutableAction { get; set; }
    [DataMember] public SanitizedType ReturnType { get; set; }

    /// <summary>
    /// McpEnabled and the properties below it carry no DataMember, so data contract serialization
    /// leaves them out.
    /// </summary>
    public bool McpEnabled { get; set; }

    public string Description { get; set; }

    public bool IsIdempotent { get; set; }

    public bool IsReadonly { get; set; }

    /// <summary>
    /// Defaults to true, so an action counts as destructive unless this is cleared.
    /// </summary>
    public bool IsDestructive { get; set; } = true;
}
