using Obvilix.PrivilegeManager.Dto;

namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    /// <summary>
    /// Actions to be performed by a activation type
    /// </summary>
    public interface IActivationTypeActions
    {
        /// <summary>
        /// Gets the activation result.
        /// </summary>
        /// <param name="agentSettings">The agent settings.</param>
        /// <param name="parameters">The parameters to provide.</param>
        /// <returns>A ActivationResult for this activation request</returns>
        ActivationResult GetActivationResult(AgentSettings agentSettings, params string[] parameters);

        /// <summary>
        /// Gets the required parameter count.
        /// </summary>
        int RequiredParameterCount { get; }
    }
}
