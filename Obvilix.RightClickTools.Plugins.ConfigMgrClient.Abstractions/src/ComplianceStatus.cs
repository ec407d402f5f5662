/*
 * Compliance results as uint codes, where zero means NonCompliant rather than Compliant.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

public enum ComplianceStatus : uint
{
    NonCompliant = 0,
    Compliant = 1,
    NotApplicable = 2,
    Unknown = 3,
    Error = 4,
    NotEvaluated = 5
}
