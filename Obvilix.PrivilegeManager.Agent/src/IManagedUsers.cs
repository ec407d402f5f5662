using Obvilix.PrivilegeManager.Agent.CredentialProvider;
using Obvilix.PrivilegeManager.Dto;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Handling of the Privilege Manager activated users
    /// </summary>
    public interface IManagedUsers
    {
        /// <summary>
        /// Activates the managed user.
        /// </summary>
        /// <param name="agentSettings">The agent settings.</param>
        /// <param name="hashedActivationCode">The hashed activation code.</param>
        /// <returns>A result of the account activation and possibly login information</returns>
        ActivationResult ActivateManagedUser(AgentSettings agentSettings, string hashedActivationCode);

        /// <summary>
        /// Gets the code expiration time ticks.
        /// </summary>
        /// <param name="agentSettings">The agent settings.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="hashedActivationCode">The hashed activation code.</param>
        /// <returns>-1 on error otherwise contains the time ticks of the activation code</returns>
        long GetCodeExpirationTimeTicks(AgentSettings agentSettings, string userName, string hashedActivationCode);
    }
}
