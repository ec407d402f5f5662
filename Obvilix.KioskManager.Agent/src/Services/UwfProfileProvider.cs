/*
 * Supplies Unified Write Filter profiles to the agent by fetching them through the authenticated
 * gateway client. Reading is the only working operation, while delete and save always throw
 * NotSupportedException.
 */
using Obvilix.Core.Agent.Client;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.Agent.Services
{
    internal class UwfProfileProvider : IUwfProfileProvider
    {
        private readonly AgentGatewayAuthenticatedHttpClient _client;

        public UwfProfileProvider(AgentGatewayAuthenticatedHttpClient client)
        {
            _client = client;
        }
        public Task DeleteUwfProfile(Guid id)
        {
            throw new NotSupportedException();
        }

        public async Task<IEnumerable<UnifiedWriteFilterProfile>> GetUwfProfiles()
        {
            var response = await _client.GetAsync("/kioskmanager/agent/GetUwfProfiles");
            // A non-success status throws HttpRequestException here, before the body is read.
            response.EnsureSuccessStatusCode();

            // Default options make property matching case-sensitive, and a body of JSON null
            // returns null.
            return JsonSerializer.Deserialize<IEnumerable<UnifiedWriteFilterProfile>>(await response.Content.ReadAsStringAsync());
        }

        public Task SaveUwfProfile(UnifiedWriteFilterProfile unifiedWriteFilterProfile)
        {
            throw new NotSupportedException();
        }
    }
}
