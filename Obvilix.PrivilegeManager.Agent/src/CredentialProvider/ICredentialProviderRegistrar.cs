namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    /// <summary>
    /// Handles registration and unregistration of the Credential Provider
    /// </summary>
    public interface ICredentialProviderRegistrar
    {
        /// <summary>
        /// Tries to register the credential provider for system wide use
        /// </summary>
        /// <returns>True on success, otherwise false</returns>
        bool TryRegisterCredentialProvider();

        /// <summary>
        /// Tries to deregister the credential provider
        /// </summary>
        /// <returns>True on success, otherwise false</returns>
        bool TryDeregisterCredentialProvider();
    }
}
