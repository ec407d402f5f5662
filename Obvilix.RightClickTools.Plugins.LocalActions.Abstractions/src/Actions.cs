/*
 * String constants that name each local action. ILocalActionsPlugin passes them as the Name of its
 * Action attributes, so the two files share one spelling.
 */
namespace Obvilix.RightClickTools.Plugins.LocalActions.Abstractions
{
    public static class Actions
    {
        /// <summary>
        /// Each value equals its own identifier, so renaming a value changes the Name given to the
        /// matching action attribute. The method for this one is spelled RdpComputer, but its
        /// action name comes from this constant.
        /// </summary>
        public const string RDPComputer = "RDPComputer";
        public const string InteractivePowerShellPrompt = "InteractivePowerShellPrompt";
        public const string InteractiveCommandPrompt = "InteractiveCommandPrompt";
        public const string ManageComputer = "ManageComputer";
        public const string OpenEventViewer = "OpenEventViewer";
        public const string OpenRegedit = "OpenRegedit";
        public const string RemoteControl = "RemoteControl";
        public const string ResourceExplorer = "ResourceExplorer";
        public const string OpenCShare = "OpenCShare";
        public const string ApplicationRevisionHistory = "ApplicationRevisionHistory";
        public const string OpenContentSource = "OpenContentSource";
        public const string StatusMessages = "StatusMessages";
        public const string ActiveDirectoryCleanupTool = "ActiveDirectoryCleanupTool";
        public const string EmailUser = "EmailUser";
        public const string ViewReleaseNotes = "ViewReleaseNotes";
        public const string DeploymentLauncher = "DeploymentLauncher";
    }
}
