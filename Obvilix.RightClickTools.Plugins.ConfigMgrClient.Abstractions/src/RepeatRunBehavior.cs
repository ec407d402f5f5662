/*
 * Rerun choices for a deployment; no explicit values are given, so RerunAlways is zero.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

public enum RepeatRunBehavior
{
    RerunAlways,
    RerunIfFail,
    RerunIfSuccess,
    RerunNever
}
