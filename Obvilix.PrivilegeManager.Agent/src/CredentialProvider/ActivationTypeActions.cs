/*
 * Turns the positional string parameters gathered for an elevation request into an
 * ActivationResult, with one nested IActivationTypeActions class per family of activation type.
 * Every GetActivationResult first demands exactly RequiredParameterCount parameters and throws
 * ArgumentException otherwise; after that, failed checks are reported by returning
 * ActivationResult.Error rather than throwing. ActivationCode hands a code straight to
 * IManagedUsers, and SelfService asks IActivationCodeService for a code and then activates with
 * it. SelfServiceCustomRequester first verifies the requester's Azure AD or on-prem AD
 * credentials. DomainAccount fetches and hash-validates a code, adds a domain account to the local
 * Administrators group, and then records its expiry in the local cache or settings.
 */
using Obvilix.Odyssey.Common;
using System;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Dto.Responses;
using Obvilix.PrivilegeManager.Shared.Functions.API;
using Obvilix.PrivilegeManager.Shared.Functions.Services;
using Obvilix.PrivilegeManager.Shared.Functions;
using IEnvironment = Obvilix.PrivilegeManager.Shared.Functions.Services.IEnvironment;
using Obvilix.Core.Agent.Client;

namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    public class ActivationTypeActions
    {
        /// <summary>
        /// Takes one parameter, the activation code itself, and does no reason check of its own;
        /// whatever ActivateManagedUser returns is passed back unchanged.
        /// </summary>
        public class ActivationCode : IActivationTypeActions
        {
            protected readonly IManagedUsers _managedUsers;

            public int RequiredParameterCount => 1;

            public ActivationCode(IManagedUsers managedUsers)
            {
                _managedUsers = managedUsers;
            }

            public ActivationResult GetActivationResult(AgentSettings agentSettings, params string[] parameters)
            {
                // A count mismatch is treated as a caller error and throws instead of returning an
                // ActivationResult, so callers must pass the count that matches the type they
                // built.
                if (parameters.Length != RequiredParameterCount)
                {
                    throw new ArgumentException($"There must be exactly {RequiredParameterCount} parameters.", nameof(parameters));
                }

                return _managedUsers.ActivateManagedUser(agentSettings, parameters[0]);
            }
        }

        public class DomainAccount : IActivationTypeActions
        {
            private readonly bool _withCategory;
            private readonly IActiveDirectoryService _activeDirectory;
            private readonly IDateTimeProvider _dateTime;
            private readonly IManagedUsers _managedUsers;
            private readonly IHashCodeService _hashCodeService;
            private readonly IActivationCodeService _activationCode;
            private readonly ISettings _settings;
            private readonly ILogger<ActivationTypeActions> _logger;

            /// <summary>
            /// Three positional parameters (reason, account to elevate, requester), plus a fourth,
            /// the reason category, when built with withCategory; for example, withCategory true
            /// requires 4.
            /// </summary>
            public int RequiredParameterCount => 3 + (_withCategory ? 1 : 0);

            public DomainAccount(IActiveDirectoryService activeDirectory, IDateTimeProvider dateTime, IManagedUsers managedUsers, IHashCodeService hashCodeService, IActivationCodeService activationCode, ISettings settings, ILogger<ActivationTypeActions> logger, bool withCategory)
            {
                _activeDirectory = activeDirectory;
                _dateTime = dateTime;
                _managedUsers = managedUsers;
                _hashCodeService = hashCodeService;
                _activationCode = activationCode;
                _settings = settings;
                _logger = logger;
                _withCategory = withCategory;
            }

            public ActivationResult GetActivationResult(AgentSettings agentSettings, params string[] parameters)
            {
                if (parameters.Length != RequiredParameterCount)
                {
                    throw new ArgumentException($"There must be exactly {RequiredParameterCount} parameters.", nameof(parameters));
                }

                var reason = parameters[0];

                // The reason is checked before any service call, so a rejected reason never
                // requests a code and never touches group membership.
                if (!ActivationCodeReasonValidation.HasValidReason(reason))
                {
                    return ActivationResult.Error(ActivationError.DescriptiveReasonRequired);
                }

                var activatedFor = parameters[1];
                var activatedBy = parameters[2];
                var reasonCategory = _withCategory ? parameters[3] : null;

                // Requests a code for the account being elevated, with activatedFor in both the
                // account and requester positions, true for the flag that SelfService passes as
                // false, and default ValidityTimes.
                var should_AD_Account_Be_ADMIN = _activationCode.GetAccountActivationCode(activatedFor, reasonCategory, reason, activatedFor, true, default(ValidityTimes));

                // An empty or null Code means no code was issued; the service's Message is
                // returned, or UnknownError when that Message is empty too.
                if (string.IsNullOrEmpty(should_AD_Account_Be_ADMIN.Code))
                {
                    return ActivationResult.Error(should_AD_Account_Be_ADMIN.Message);
                }

                // The code must also pass ValidateHashIdentification against the agent's
                // KeyValidaton setting before any group change is made.
                if (!_hashCodeService.ValidateHashIdentification(should_AD_Account_Be_ADMIN.Code, agentSettings.KeyValidaton))
                {
                    return ActivationResult.Error(ActivationError.InvalidActivationCode);
                }

                var splitUsername = activatedFor.Split('\\');

                // The indexing sits inside the try, so a name with no backslash (a one-element
                // split) raises IndexOutOfRangeException here. That exception is caught and
                // reported as FailedToElevateDomainAccount, the same as any failure of the group
                // add.
                try
                {
                    _activeDirectory.AddUserInBuiltInAdministratorsGroup(splitUsername[0], splitUsername[1]);
                }
                catch (Exception exp)
                {
                    _logger.LogError(exp, $"14308, Failed to add '{activatedFor}' in local Administrators group: {exp.Message}");

                    return ActivationResult.Error(ActivationError.FailedToElevateDomainAccount);
                }

                // The cache and settings are updated only after the account has been added to the
                // group.
                UpdateAgentSettings(agentSettings, should_AD_Account_Be_ADMIN, activatedFor);

                return ActivationResult.Success(activatedFor, activatedBy);
            }

            /// <summary>
            /// Decides how long the elevation lasts on this device. With DelayDomainAccountCleanup
            /// on, the account's code expiry is stored in the local cache; otherwise the settings'
            /// last-execute time is moved back and the settings are saved.
            /// </summary>
            private void UpdateAgentSettings(AgentSettings agentSettings, Dto.Responses.ActivationCode activationCode, string username)
            {
                if (agentSettings.ClientSettings.DelayDomainAccountCleanup)
                {
                    // The expiry comes back as DateTime ticks and is stored in the cache as ticks;
                    // the DateTime built next is only for the log message.
                    var ticksExpiration = _managedUsers.GetCodeExpirationTimeTicks(agentSettings, username, activationCode.Code);

                    var dateExpiration = new DateTime(ticksExpiration);
                    _logger.LogInformation(14344, $"Expiration time for activated domain account is {dateExpiration} ({ticksExpiration})");

                    bool addedOrAltered = false;

                    AgentCache agentCache = _settings.LoadLocalCache();
                    AgentCacheUser agentCacheUser = agentCache.ManagedUsers.Find(i => i.Name == username);

                    // No cache entry exists yet for this user, so one is added with the code, the
                    // expiry and the delayed-cleanup type.
                    if (agentCacheUser == null)
                    {
                        agentCache.AddManagedUser(username, activationCode.Code, ticksExpiration, AgentCacheUserType.DelayDomainAccountCleanup);
                        addedOrAltered = true;
                    }
                    else if (agentCacheUser.Expires < ticksExpiration)
                    {
                        // An existing entry is overwritten only when the new expiry is later, so
                        // the longer elevation wins. A cached 150 with a new 100 keeps 150 and
                        // skips the save; a cached 100 with a new 150 replaces code, expiry and
                        // type.
                        agentCacheUser.Code = activationCode.Code;
                        agentCacheUser.Expires = ticksExpiration;
                        agentCacheUser.Type = AgentCacheUserType.DelayDomainAccountCleanup;
                        addedOrAltered = true;
                    }

                    // The cache is saved only when an entry was added or changed.
                    if (addedOrAltered)
                    {
                        _settings.SaveLocalCache(agentCache);
                    }
                }
                else
                {
                    _logger.LogInformation(14345, "Expiration time for activated domain account is immediately. Delay cleanup is disabled.");

                    // Backdates the last execute time by UpdateSettingsInterval minus half a
                    // minute. With an interval of 60, the time becomes now minus 59.5 minutes,
                    // leaving 0.5 minutes before a full interval has passed since it.
                    var dateLast = _dateTime.Now.AddMinutes(-(Convert.ToDouble(agentSettings.ClientSettings.UpdateSettingsInterval) - 0.5));
                    _logger.LogInformation(14349, "Set module last execute time to " + dateLast.ToString());
                    _settings.SaveNewSettings(agentSettings, dateLast);
                }
            }
        }

        /// <summary>
        /// Parameters are the account to activate, the reason, the requester and, with
        /// withCategory, the reason category, giving 3 or 4 in all.
        /// </summary>
        public class SelfService : IActivationTypeActions
        {
            protected readonly bool _withCategory;
            protected readonly IEnvironment _environment;
            protected readonly IManagedUsers _managedUsers;
            protected readonly IActivationCodeService _activationCode;

            /// <summary>
            /// Virtual so that SelfServiceCustomRequester can add its two credential parameters to
            /// the count.
            /// </summary>
            public virtual int RequiredParameterCount => 3 + (_withCategory ? 1 : 0);

            public SelfService(
                IManagedUsers managedUsers,
                IActivationCodeService activationCode,
                IEnvironment environment,
                bool withCategory)
            {
                _environment = environment;
                _managedUsers = managedUsers;
                _activationCode = activationCode;
                _withCategory = withCategory;
            }

            public virtual ActivationResult GetActivationResult(AgentSettings agentSettings, params string[] parameters)
            {
                if (parameters.Length != RequiredParameterCount)
                {
                    throw new ArgumentException($"There must be exactly {RequiredParameterCount} parameters.", nameof(parameters));
                }

                // Unlike DomainAccount, the reason here is the second parameter; the first is the
                // account to activate.
                var reason = parameters[1];

                if (!ActivationCodeReasonValidation.HasValidReason(reason))
                {
                    return ActivationResult.Error(ActivationError.DescriptiveReasonRequired);
                }

                var username = parameters[0];
                var activatedBy = parameters[2];
                var reasonCategory = _withCategory ? parameters[3] : null;

                return RetrieveAccountActivationCode(agentSettings, username, reasonCategory, reason, activatedBy);
            }

            /// <summary>
            /// Shared with SelfServiceCustomRequester. It asks for a code with the flag false and
            /// default ValidityTimes, and only when the code is non-empty calls ActivateManagedUser
            /// with it, returning that result as is.
            /// </summary>
            protected ActivationResult RetrieveAccountActivationCode(AgentSettings agentSettings, string temporaryAccount, string reasonCategory, string reason, string activatedBy)
            {
                var response = _activationCode.GetAccountActivationCode(temporaryAccount, reasonCategory, reason, activatedBy, false, default(ValidityTimes));

                if (string.IsNullOrEmpty(response.Code))
                {
                    return ActivationResult.Error(response.Message);
                }

                return _managedUsers.ActivateManagedUser(agentSettings, response.Code);
            }
        }

        public class SelfServiceCustomRequester : SelfService
        {
            /// <summary>
            /// Parameters are account, reason, requester identity, requester password and, with
            /// withCategory, the category, giving 4 or 5.
            /// </summary>
            public override int RequiredParameterCount => 4 + (_withCategory ? 1 : 0);

            protected readonly IActiveDirectoryService activeDirectory;
            protected readonly AgentGatewayAuthenticatedHttpClient httpClient;
            protected readonly ILogger<ActivationTypeActions> log;

            public SelfServiceCustomRequester(
                IActiveDirectoryService activeDirectoryService,
                IManagedUsers managedUsers,
                IActivationCodeService activationCode,
                IEnvironment environment,
                AgentGatewayAuthenticatedHttpClient authenticatedHttpClient,
                ILogger<ActivationTypeActions> logger,
                bool withCategory) : base(
                    managedUsers,
                    activationCode,
                    environment,
                    withCategory)
            {
                activeDirectory = activeDirectoryService;
                httpClient = authenticatedHttpClient;
                log = logger;
            }

            /// <summary>
            /// Looks up the tenant's app registration through the agent gateway and validates the
            /// credentials against it. Every failure is thrown, so that GetActivationResult logs it
            /// and returns CouldNotValidateAzureAdCredentials.
            /// </summary>
            private void ValidateAzureADCredentials(string username, string password, ref string tenantId)
            {
                // .Result blocks on both the GET and the response parsing, so the lookup runs
                // synchronously.
                var response = ApiResponse<AzureADAppRegistration>.From(httpClient.GetAsync($"/api/privilegemanager/agentgateway/serviceConnections/appRegistration").Result).Result;

                if (!response.Success || response.Result == null)
                {
                    throw new System.Net.WebException("Could not get Azure AD app registration for device tenant");
                }

                // If either id is Guid.Empty, the registration cannot be used for validation.
                if (response.Result.ApplicationId == Guid.Empty ||
                    response.Result.DirectoryId == Guid.Empty)
                {
                    // tenantId is written back through ref before throwing, so the caller's log
                    // can show the DirectoryId; for the other failures it stays at the caller's
                    // "Unknown".
                    tenantId = $"{response.Result.DirectoryId}";
                    throw new Exception("Could not find Application ID (Client ID) for device tenant");
                }

                // The error text returned by the validation becomes the exception message, which
                // the caller's log includes.
                if (!activeDirectory.ValidateAzureADCredentials(response.Result.DirectoryId, response.Result.ApplicationId, username, password, out string error))
                {
                    throw new InvalidOperationException(error);
                }
            }

            /// <summary>
            /// Throws on rejection so that both credential checks report failure the same way,
            /// through the caller's catch.
            /// </summary>
            private void ValidateADCredentials(string domain, string username, string password)
            {
                if (!activeDirectory.ValidateADCredentials(domain, username, password))
                {
                    throw new Exception("Invalid credentials");
                }
            }

            public override ActivationResult GetActivationResult(AgentSettings agentSettings, params string[] parameters)
            {
                if (parameters.Length != RequiredParameterCount)
                {
                    throw new ArgumentException($"There must be exactly {RequiredParameterCount} parameters.", nameof(parameters));
                }

                var reason = parameters[1];

                if (!ActivationCodeReasonValidation.HasValidReason(reason))
                {
                    return ActivationResult.Error(ActivationError.DescriptiveReasonRequired);
                }

                var username = parameters[0];
                var identityToVerify = parameters[2];
                var passwordToVerify = parameters[3];
                var reasonCategory = _withCategory ? parameters[4] : null;
                var identityUserAndDomain = identityToVerify.Split('\\');

                if (identityUserAndDomain.Length > 1 && identityUserAndDomain[0].EqualsIgnoreCase("AzureAD"))
                {
                    // Shown in the log unless ValidateAzureADCredentials fills it in through ref.
                    string tenantId = "Unknown";

                    try
                    {
                        ValidateAzureADCredentials(identityUserAndDomain[1], passwordToVerify, ref tenantId);
                    }
                    catch (Exception exp)
                    {
                        // The log records only whether a password was supplied, not the password
                        // itself; the caller gets only the generic Azure AD error.
                        log.LogError(exp, $"{Logging.ExecutingContext}, 12511, Requested action failed. Azure AD credentials (tenant: '{tenantId}', user: '{identityUserAndDomain[1]}') could not be verified. Password {(string.IsNullOrWhiteSpace(passwordToVerify) ? "was not provided" : "was provided")}. Error description: {exp.Message}");
                        return ActivationResult.Error(ActivationError.CouldNotValidateAzureAdCredentials);
                    }
                }
                else if (identityUserAndDomain.Length == 2)
                {
                    try
                    {
                        ValidateADCredentials(identityUserAndDomain[0], identityUserAndDomain[1], passwordToVerify);
                    }
                    catch (Exception exp)
                    {
                        // On-prem failures are logged at Information level, with the exception
                        // attached but not its message in the text, and mapped to
                        // CouldNotValidateAdCredentials.
                        log.LogInformation(exp, $"{Logging.ExecutingContext}, 12511, Requested action failed. On-prem AD credentials (domain: '{identityUserAndDomain[0]}', user: '{identityUserAndDomain[1]}') could not be verified. Password {(string.IsNullOrWhiteSpace(passwordToVerify) ? "was not provided" : "was provided")}");
                        return ActivationResult.Error(ActivationError.CouldNotValidateAdCredentials);
                    }
                }
                else
                {
                    return ActivationResult.Error(ActivationError.InvalidCredentials);
                }

                // Only a verified requester reaches code retrieval, and the requester identity,
                // not the account, is passed as activatedBy.
                return RetrieveAccountActivationCode(agentSettings, username, reasonCategory, reason, identityToVerify);
            }
        }
    }
}
