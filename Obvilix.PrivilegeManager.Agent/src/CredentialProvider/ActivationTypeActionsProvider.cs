/*
 * Maps an activation type string to a newly built IActivationTypeActions. It holds the services
 * the actions need and passes each action only the ones it uses. The WithCategory variants differ
 * from their base types only by passing withCategory true, which adds one trailing category
 * parameter to the required count. Each Create call returns a new action object, but every action
 * it creates receives the same service instances injected here.
 */
namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    using Microsoft.Extensions.Logging;
    using Obvilix.Core.Agent.Client;
    using IEnvironment = Obvilix.PrivilegeManager.Shared.Functions.Services.IEnvironment;
    using IActiveDirectoryService = Shared.Functions.Services.IActiveDirectoryService;
    using IDateTimeProvider = Shared.Functions.Services.IDateTimeProvider;
    using System;

    public class ActivationTypeActionsProvider : IActivationTypeActionsProvider
    {
        private readonly IDateTimeProvider _dateTime;
        private readonly ILogger<ActivationTypeActions> _logger;
        private readonly ISettings _settings;
        private readonly IActivationCodeService _activationCode;
        private readonly IManagedUsers _managedUsers;
        private readonly IActiveDirectoryService _activeDirectoryService;
        private readonly IEnvironment _environment;
        private readonly IHashCodeService _hashCodeService;
        protected readonly AgentGatewayAuthenticatedHttpClient _httpClient;

        public ActivationTypeActionsProvider(
            IEnvironment environment,
            IActiveDirectoryService activeDirectoryService,
            IDateTimeProvider dateTime,
            AgentGatewayAuthenticatedHttpClient agentGatewayAuthenticatedHttpClient,
            ILogger<ActivationTypeActions> logger,
            ISettings settings,
            IActivationCodeService activationCode,
            IManagedUsers managedUsers,
            IHashCodeService hashCodeService)
        {
            _environment = environment;
            _activeDirectoryService = activeDirectoryService;
            _dateTime = dateTime;
            _httpClient = agentGatewayAuthenticatedHttpClient;
            _logger = logger;
            _settings = settings;
            _activationCode = activationCode;
            _managedUsers = managedUsers;
            _hashCodeService = hashCodeService;
        }

        /// <summary>
        /// Matching is ordinal string equality against the ActivationType constants, so casing must
        /// match exactly; for example, "CheckDomainAccountWithCategory" gives a DomainAccount that
        /// requires 4 parameters.
        /// </summary>
        public IActivationTypeActions Create(string activationType)
        {
            switch (activationType)
            {
                case ActivationType.ActivationCode:
                    return new ActivationTypeActions.ActivationCode(_managedUsers);

                case ActivationType.SelfService:
                    return new ActivationTypeActions.SelfService(_managedUsers, _activationCode, _environment, false);

                case ActivationType.SelfServiceWithCategory:
                    return new ActivationTypeActions.SelfService(_managedUsers, _activationCode, _environment, true);

                case ActivationType.SelfServiceCustomRequester:
                    return new ActivationTypeActions.SelfServiceCustomRequester(_activeDirectoryService, _managedUsers, _activationCode, _environment, _httpClient, _logger, false);

                case ActivationType.SelfServiceCustomRequesterWithCategory:
                    return new ActivationTypeActions.SelfServiceCustomRequester(_activeDirectoryService, _managedUsers, _activationCode, _environment, _httpClient, _logger, true);

                case ActivationType.CheckDomainAccount:
                    return new ActivationTypeActions.DomainAccount(_activeDirectoryService, _dateTime, _managedUsers, _hashCodeService, _activationCode, _settings, _logger, false);

                case ActivationType.CheckDomainAccountWithCategory:
                    return new ActivationTypeActions.DomainAccount(_activeDirectoryService, _dateTime, _managedUsers, _hashCodeService, _activationCode, _settings, _logger, true);

                // An unknown or null type throws ArgumentException rather than returning null.
                default:
                    throw new ArgumentException($"Invalid activation type '{activationType}'");
            }
        }
    }
}
