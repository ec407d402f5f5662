/*
 * Declares four enums. In AuditLevel, Full and NoAudit share the values of All and None (0 and 2),
 * so comparisons treat each pair as one level.
 */
using System;

namespace Obvilix.Core.Plugins.Base.Abstractions;

public enum ActionType
{
    Generic,
    Device,
    User,
    Server
}

public enum ApprovalPolicy
{
    Manual,
    TrustedDomain,
    All
}

public enum AuditLevel
{
    All,
    Action,
    None,
    Redact,
    Minimal,
    Detailed,
    // names other contracts use for the levels above
    Full = All,
    NoAudit = None
}

public enum HttpVerb
{
    Post,
    Hidden,
    Get,
    Delete,
    Put,
    Head
}
