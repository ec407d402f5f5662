namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    /// <summary>
    /// Credential provider server part responsible for communication with the credential provider DLL
    /// </summary>
    public interface ICredentialProviderServer
    {
        /// <summary>
        /// Gets a value indicating whether this instance is running.
        /// </summary>
        /// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
        bool IsRunning { get; }

        /// <summary>
        /// Starts the credential provider server and listinens thread
        /// </summary>
        void Start();
    }
}
