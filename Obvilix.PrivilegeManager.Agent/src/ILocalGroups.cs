using System.Collections.Generic;
using Obvilix.PrivilegeManager.Dto;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Local group information
    /// </summary>
    public interface ILocalGroups
    {
        /// <summary>
        /// Gets the local group report.
        /// </summary>
        /// <returns>A list of ReportGroups</returns>
        List<ReportGroup> GetLocalGroupReport();

        /// <summary>
        /// Updates the groups.
        /// </summary>
        /// <param name="agentSettings">The agent settings.</param>
        void UpdateGroups(AgentSettings agentSettings);
    }
}
