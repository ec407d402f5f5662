using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.PrivilegeManager.Dto;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Shares information with the server
    /// </summary>
    public interface IReport
    {
        /// <summary>
        /// Sends the report to server.
        /// </summary>
        /// <param name="reportGroups">The groups.</param>
        /// <param name="reportUsers">The users.</param>
        Task<bool> SendReport(List<ReportGroup> reportGroups, List<ReportUser> reportUsers);
    }
}
