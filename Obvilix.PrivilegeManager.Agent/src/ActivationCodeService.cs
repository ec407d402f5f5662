/*
 * Requests an activation code for a temporary account from the Agent Gateway.
 * GetAccountActivationCode splits the requesting user into domain and name, reads registry
 * settings to decide how the computer's domain is resolved, asks INetApi32 for that domain, and
 * attaches the current process user's SID when the requester is that user. It then posts the
 * payload as JSON. A successful reply is returned as is; any failure is logged and turned into a
 * response whose Message carries the error text.
 */
using Obvilix.Odyssey.Common;
using System;
using System.Net.Http;
using System.Security.Principal;
using System.Text;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obvilix.Core.Agent.Client;
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Dto.Payloads;
using Obvilix.PrivilegeManager.Dto.Responses;
using Obvilix.PrivilegeManager.Shared.Functions;
using Obvilix.PrivilegeManager.Shared.Functions.API;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

namespace Obvilix.PrivilegeManager.Agent
{
    internal class ActivationCodeService : IActivationCodeService
    {
        private readonly AgentGatewayAuthenticatedHttpClient _client;
        private readonly ILogger<ActivationCodeService> _logger;
        private readonly ISettings _settings;
        private readonly INetApi32 _netApi32;
        private readonly IEnvironment _environment;

        public ActivationCodeService(
            [NotNull] IEnvironment environment,
            [NotNull] AgentGatewayAuthenticatedHttpClient client,
            [NotNull] INetApi32 netApi32,
            [NotNull] ILogger<ActivationCodeService> logger,
            [NotNull] ISettings settings)
        {
            _client = client;
            _logger = logger;
            _settings = settings;
            _netApi32 = netApi32;
            _environment = environment;
        }
        
        public Dto.Responses.ActivationCode GetAccountActivationCode(string accountToActivate, string reasonCategory, string reason, string activatedBy, bool isDomainAccount, ValidityTimes validityTime = ValidityTimes.Undefined)
        {
            try
            {
                // The split limit of 2 keeps any further backslashes in the name: 'DOMAIN\a\b'
                // gives domain 'DOMAIN' and user 'a\b', while a bare 'User' gives one part and
                // fails the check below.
                var activatedBySplit = activatedBy.Split(new[] { '\\' }, 2);
                if (activatedBySplit.Length != 2)
                {
                    throw new FormatException($"Username '{activatedBy}' must be specified in the following format: 'DOMAIN\\User.'");
                }

                var userDomain = activatedBySplit[0];
                activatedBy = activatedBySplit[1];

                var settings = _settings.GetRegistrySettings();
                if (settings == null)
                {
                    throw new Exception("Could not read client settings");
                }

                // ManageHybridDeviceFromAAD decides whether a hybrid-joined device reports its AAD
                // tenant, and true asks for the DNS form of an on-premises domain.
                var computerDomain = _netApi32.GetComputerDomainName(settings.ClientSettings.ManageHybridDeviceFromAAD, true);
            
                // A SID is only at hand for the identity running this process, so UserID is filled
                // only when both domain and user name match the environment, ignoring case;
                // otherwise it is null.
                var userId = userDomain.EqualsIgnoreCase(_environment.UserDomainName) && activatedBy.EqualsIgnoreCase(_environment.UserName)
                    ? WindowsIdentity.GetCurrent().User.Value
                    : null;

                var content = new StringContent(JsonConvert.SerializeObject(new Dto.Payloads.ActivationCode
                    {
                        ComputerDomain = computerDomain, ComputerName = _environment.MachineName, ReasonCategory = reasonCategory,
                        Reason = reason, TemporaryAccountName = accountToActivate, UserDomain = userDomain, UserName = activatedBy, UserID = userId, ValidityTime = validityTime,
                        IsDomainAccount = isDomainAccount
                    }),
                    Encoding.UTF8,
                    "application/json");

                // Both the post and the response parsing are waited on synchronously, so this call
                // blocks its thread until the gateway answers or the request fails.
                ApiResponse<Dto.Responses.ActivationCode> response = ApiResponse<Dto.Responses.ActivationCode>.From(_client.PostAsync("/api/privilegemanager/agentgateway/activationcodes", content).Result).Result;

                if (response.Success && response.Result != null)
                {
                    return response.Result;
                }

                // An empty body means no usable reply came back; otherwise the body text becomes
                // the error message.
                if (string.IsNullOrEmpty(response.Content))
                {
                    throw new Exception("Could not communicate with Agent Gateway");
                }

                throw new Exception(response.Content);
            }
            catch (Exception ex)
            {
                // Every failure above, including the format and settings checks, ends here, so
                // callers get a result object rather than an exception and must inspect Message.
                _logger.LogError(ex, $"{nameof(GetAccountActivationCode)}(): {ex.Message}");
                return new Dto.Responses.ActivationCode { Message = ex.Message };
            }
        }
    }
}
