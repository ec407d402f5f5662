/*
 * Declares the LocalActions plugin contract as an interface over IObvilixServerPluginInterface.
 * Every method returns void and carries an Action attribute with a license tier, a Name taken from
 * Actions, and HideFromBuilderAction set to true. Inputs are bound by name through InputParameter
 * attributes.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.LocalActions.Abstractions
{
    [Plugin("LocalActions")]
    public interface ILocalActionsPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// The action Name comes from the attribute, not the method, so "RdpComputer" and
        /// "RDPComputer" differ only here.
        /// </summary>
        [Action(LicenseType.Free, Name = Actions.RDPComputer, HideFromBuilderAction = true)]
        void RdpComputer([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.InteractivePowerShellPrompt, HideFromBuilderAction = true)]
        void InteractivePowerShellPrompt([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.InteractiveCommandPrompt, HideFromBuilderAction = true)]
        void InteractiveCommandPrompt([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.ManageComputer, HideFromBuilderAction = true)]
        void ManageComputer([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.OpenEventViewer, HideFromBuilderAction = true)]
        void OpenEventViewer([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.OpenRegedit, HideFromBuilderAction = true)]
        void OpenRegedit([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.RemoteControl, HideFromBuilderAction = true)]
        void RemoteControl([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.ResourceExplorer, HideFromBuilderAction = true)]
        void ResourceExplorer([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.ApplicationRevisionHistory, HideFromBuilderAction = true)]
        void ApplicationRevisionHistory([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.OpenCShare, HideFromBuilderAction = true)]
        void OpenCShare([InputParameter("ComputerName")] string ComputerName);

        [Action(LicenseType.Free, Name = Actions.OpenContentSource, HideFromBuilderAction = true)]
        void OpenContentSource([InputParameter("ComputerName")] string ComputerName);

        /// <summary>
        /// StatusMessages, ActiveDirectoryCleanupTool, EmailUser and ViewReleaseNotes require
        /// LicenseType.Pro; every other action here is LicenseType.Free.
        /// </summary>
        [Action(LicenseType.Pro, Name = Actions.StatusMessages, HideFromBuilderAction = true)]
        void StatusMessages([InputParameter("ComputerName")] string ComputerName);

        /// <summary>
        /// Takes no input parameter, unlike the computer-scoped actions above it.
        /// </summary>
        [Action(LicenseType.Pro, Name = Actions.ActiveDirectoryCleanupTool, HideFromBuilderAction = true)]
        void ActiveDirectoryCleanupTool();

        /// <summary>
        /// Bound to a "UserName" input rather than "ComputerName".
        /// </summary>
        [Action(LicenseType.Pro, Name = Actions.EmailUser, HideFromBuilderAction = true)]
        void EmailUser([InputParameter("UserName")] string UserName);

        /// <summary>
        /// The input name comes from the internal Parameters.Url constant instead of a literal, so
        /// it resolves to "Url".
        /// </summary>
        [Action(LicenseType.Pro, Name = Actions.ViewReleaseNotes, HideFromBuilderAction = true)]
        void ViewReleaseNotes([InputParameter(Parameters.Url)] string Url);

        /// <summary>
        /// A Free action with no input parameters.
        /// </summary>
        [Action(LicenseType.Free, Name = Actions.DeploymentLauncher, HideFromBuilderAction = true)]
        void DeploymentLauncher();
    }
}
