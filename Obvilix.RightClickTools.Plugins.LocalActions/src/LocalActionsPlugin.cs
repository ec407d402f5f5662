/*
 * Defines a plugin class offering right-click actions that take a computer name, a user name or a
 * URL, plus two parameterless actions. It implements both the local-actions contract and the
 * server plugin interface, so it can be used through either one. Its only state is a logger passed
 * to the constructor and kept for the lifetime of the instance.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.LocalActions.Abstractions;
using Microsoft.Extensions.Logging;

namespace Obvilix.RightClickTools.Plugins.LocalActions
{
    public class LocalActionsPlugin : ILocalActionsPlugin,
        IObvilixServerPluginInterface
    {
        /// <summary>
        /// Logger whose category is this class; being readonly, it is set only in the constructor.
        /// </summary>
        private readonly ILogger<LocalActionsPlugin> _logger;

        /// <summary>
        /// The logger argument is stored unchanged, including when it is null.
        /// </summary>
        public LocalActionsPlugin(ILogger<LocalActionsPlugin> logger)
        {
            _logger = logger;
        }
        public void RdpComputer(string ComputerName)
        {
        }

        public void InteractivePowerShellPrompt(string ComputerName)
        {
        }

        public void InteractiveCommandPrompt(string ComputerName)
        {
        }

        public void ManageComputer(string ComputerName)
        {
        }

        public void OpenEventViewer(string ComputerName)
        {
        }

        public void OpenRegedit(string ComputerName)
        {
        }

        public void RemoteControl(string ComputerName)
        {
        }

        public void ResourceExplorer(string ComputerName)
        {
        }

        public void OpenCShare(string ComputerName)
        {
        }

        public void ApplicationRevisionHistory(string ComputerName)
        {
        }

        public void OpenContentSource(string ComputerName)
        {
        }

        public void StatusMessages(string ComputerName)
        {
        }

        public void ActiveDirectoryCleanupTool()
        {
        }

        public void EmailUser(string UserName)
        {
        }

        public void ViewReleaseNotes(string Url)
        {
        }

        public void DeploymentLauncher()
        {
        }
    }
}
