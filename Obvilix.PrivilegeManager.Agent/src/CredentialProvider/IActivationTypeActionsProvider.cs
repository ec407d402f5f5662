namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    /// <summary>
    /// Gets an IActivationTypeActions
    /// </summary>
    public interface IActivationTypeActionsProvider
    {
        /// <summary>
        /// Creates the specified type action by activation type.
        /// </summary>
        /// <param name="activationType">Type of the activation.</param>
        /// <returns>The valid type action for the given activation type</returns>
        IActivationTypeActions Create(string activationType);
    }
}
