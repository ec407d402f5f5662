/*
 * Supplies kiosk manager profiles to the agent by fetching them over HTTP through an authenticated
 * gateway client. Only reading works: GetKioskManagerProfiles sends a GET, rejects non-success
 * statuses and deserializes the JSON body, while delete, rename and save always throw
 * NotSupportedException.
 */
using Obvilix.Core.Agent.Client;
using Obvilix.KioskManager.Plugins.KioskManager;
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.Agent.Services
{
    internal class KioskManagerProfileProvider : IKioskManagerProfileProvider
    {
        private readonly AgentGatewayAuthenticatedHttpClient _client;

        public KioskManagerProfileProvider(AgentGatewayAuthenticatedHttpClient client)
        {
            _client = client;
        }
        public Task DeleteKioskManagerProfile(string name)
        {
            throw new System.NotSupportedException();
        }

        public async Task<IEnumerable<LabManagementConfiguratorProfile>> GetKioskManagerProfiles()
        {
            var response = await _client.GetAsync("/kioskmanager/agent/GetKioskManagerProfiles");
            // Throws HttpRequestException on a non-success status, so an error body is never
            // parsed as profiles.
            response.EnsureSuccessStatusCode();

            // Default serializer options match property names case-sensitively, and a body of JSON
            // null yields null rather than an empty sequence.
            return JsonSerializer.Deserialize<IEnumerable<LabManagementConfiguratorProfile>>(await response.Content.ReadAsStringAsync());
        }

        public Task RenameKioskManagerProfile(string oldName, string newName)
        {
            throw new System.NotSupportedException();
        }

        public Task SaveKioskManagerProfile(LabManagementConfiguratorProfile profile)
        {
            throw new System.NotSupportedException();
        }
    }
}
