using System.Collections.Generic;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Shared.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Handles all local user actions
    /// </summary>
    public interface ILocalUsers
    {
        /// <summary>
        /// Return a username without any hostname prefix
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>Identified DOMAIN\ or Machine\ user, return this as the username</returns>
        string GetUserNameWithoutLocalMachine(string username);

        /// <summary>
        /// Gets the local user report.
        /// </summary>
        /// <param name="changedUserPasswords">The changed user passwords.</param>
        /// <returns>A List of ReportUsers</returns>
        List<ReportUser> GetLocalUserReport(IEnumerable<ReportUser> changedUserPasswords);

        /// <summary>
        /// Sets the local user properties.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="fullName">The full name.</param>
        /// <param name="description">The description.</param>
        /// <returns>True is operation was succesful, otherwise false</returns>
        bool SetUserProperties(string username, string password, string fullName = "", string description = "");

        bool SetUserProperties(IDirectoryEntry user, string password, string fullName = "", string description = "");

        /// <summary>
        /// Updates the users defined in the Privilege Manager Activation Framework
        /// </summary>
        /// <param name="settings">The agent settings.</param>
        /// <param name="changedUsers">Lists of users that has changed passwords, along with some information to be submitted to the server</param>
        void UpdateUsers(AgentSettings settings, out List<ReportUser> changedUsers);
        IDirectoryEntry FindLocalUser(LocalUser user);
    }
}
