/*
 * Stands in for the update plugin when the Obvilix Agent is absent: every operation throws an
 * exception saying the agent is required, so callers get a message instead of results.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.WUA.Abstractions;
using System;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugins.WUA
{
    public partial class WindowsUpdateAgent_NotObvilixAgent : IWindowsUpdateAgentPlugin, IObvilixServerPluginInterface
    {
        private readonly IUpdateSessionProvider _sessionProvider;

        /// <summary>
        /// Takes the same dependency as the agent-backed variant, so either can be constructed the
        /// same way.
        /// </summary>
        public WindowsUpdateAgent_NotObvilixAgent(IUpdateSessionProvider sessionProvider)
        {
            _sessionProvider = sessionProvider;
        }
        public IEnumerable<WindowsUpdateInfo> GetUpdates(string computerName, string criteria)
        {
            throw new Exception("The Obvilix Agent is required to view missing software updates managed by Windows Update Agent");
        }
        public void DownloadAndInstallUpdates(string computerName, string criteria)
        {
            throw new Exception("The Obvilix Agent is required to install missing software updates managed by Windows Update Agent");
        }

        /// <summary>
        /// The InputParameter attributes tag the computer name and criteria arguments by name; the
        /// update list carries none.
        /// </summary>
        public void DownloadAndInstallSelectUpdates([InputParameter("ComputerName")]string computerName, [InputParameter("Criteria")]string criteria, IEnumerable<string> updates)
        {
            throw new Exception("The Obvilix Agent is required to install missing software updates managed by Windows Update Agent");
        }
    }
}
