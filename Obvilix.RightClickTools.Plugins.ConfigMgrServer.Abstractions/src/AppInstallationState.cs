/*
 * Tracks the progress of an application install; Unknown is 0, so it is the default value.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum AppInstallationState
    {
        Unknown,
        RequirementsNotMet,
        Started,
        Installed,
        Error
    }
}
