using System;
using System.Threading;
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.Agent.CredentialProvider.Win32Api;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Shared.Functions;

namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    /// <summary>
    /// A credential provider server used to handle communcation with the credential provider
    /// </summary>
    public class CredentialProviderServer : ICredentialProviderServer
    {
        /// <summary>
        /// The type action provider
        /// </summary>
        private readonly IActivationTypeActionsProvider _activationTypeActions;

        /// <summary>
        /// The logger
        /// </summary>
        private readonly ILogger<CredentialProviderServer> _logger;

        /// <summary>
        /// The listen thread
        /// </summary>
        private Thread listenThread;

        /// <summary>
        /// The named pipe
        /// </summary>
        private readonly INamedPipeClient _namedPipe;

        /// <summary>
        /// The settings
        /// </summary>
        private readonly ISettings _settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="CredentialProviderServer"/> class.
        /// </summary>
        /// <param name="namedPipe">The named pipe.</param>
        /// <param name="activationTypeActions">The type action provider.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="settings">The settings.</param>
        public CredentialProviderServer(INamedPipeClient namedPipe, IActivationTypeActionsProvider activationTypeActions, ILogger<CredentialProviderServer> logger, ISettings settings)
        {
            _namedPipe = namedPipe;
            _activationTypeActions = activationTypeActions;
            _logger = logger;
            _settings = settings;
        }

        /// <summary>
        /// Gets a value indicating whether the thread is running
        /// </summary>
        public bool IsRunning => (listenThread != null) && (listenThread.IsAlive == true);

        /// <summary>
        /// Starts a thread that listen to.
        /// </summary>
        public void Start()
        {
            _logger.LogInformation("Starting credential provider server.");

            if (IsRunning == false)
            {
                _logger.LogInformation(Logging.ExecutingContext + ", 12501, Create Privilege Manager credential provider listening thread.");
                listenThread = new Thread(() =>
                {
                    _namedPipe.Run(HandleCredentialProviderRequest);
                })
                { IsBackground = true };
                listenThread.Start();

                _logger.LogDebug($"Credential Provider listening on Thread {listenThread.Name}");
            }
        }

        /// <summary>
        /// Process messages from the Credential Provider
        /// </summary>
        /// <param name="namedPipe">The communication channel between the Credential Provider and Agent</param>
        /// <param name="credentialProviderMessage">The remote procedural call with instruction from the Credential Provider</param>
        /// <returns>True if the request was handle, false otherwise</returns>
        internal bool HandleCredentialProviderRequest(INamedPipeClient namedPipe, string credentialProviderMessage)
        {
            try
            {
                var data = Cryptography.Decrypt(credentialProviderMessage);

                //Get the correct action to run based on the provided activation type
                var typeAction = _activationTypeActions.Create(data);

                //Get any required parameters (if needed)
                var parameters = new System.Collections.Generic.List<string>();
                for (var parameterCount = 0; parameterCount < typeAction.RequiredParameterCount; parameterCount++)
                {
                    var encryptedParameter = namedPipe.Read();

                    if (string.IsNullOrEmpty(encryptedParameter) == true)
                    {
                        throw new Exception("Client has disconnected");
                    }
                    parameters.Add(Cryptography.Decrypt(encryptedParameter));
                }

                //Execute type action
                AgentSettings agentSettings = _settings.GetRegistrySettings();

                ActivationResult result = agentSettings == null ? ActivationResult.Error("Managed user not found") : typeAction.GetActivationResult(agentSettings, parameters.ToArray());

                //Submit to credential provider
                string username;
                string password;

                if (result.IsSuccess)
                {
                    username = result.UserName;
                    password = result.Password;
                }
                else
                {
                    username = "";
                    password = result.Message;
                }

                //Send back username & password (encrypted)
                namedPipe.Send(Cryptography.Encrypt(username));
                namedPipe.Send(Cryptography.Encrypt(password));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, Logging.ExecutingContext + ", 12510, Failed to handle credential provider message '" + credentialProviderMessage + "'");
            }
            return true;
        }
    }
}
