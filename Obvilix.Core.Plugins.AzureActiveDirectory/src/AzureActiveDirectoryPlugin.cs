/*
 * Looks up the Azure AD groups a device belongs to, directly or through nesting, and checks that
 * Graph credentials work. GetDeviceGroupMemberships gets an app-only token from GetToken, then
 * passes it with an OData query URL to GetData, which makes the authenticated HTTP call and
 * returns the body text. The JSON is then walked to yield one group id at a time. The two test
 * methods instead build a GraphServiceClient, one from a raw secret and one from the injected
 * credential provider, and send a device count query whose only outcome is completion or an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Azure.Core;
using Azure.Identity;
using Microsoft.Graph;
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;
using Obvilix.Core.Plugins.AzureActiveDirectory.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.AzureActiveDirectory
{
    /// <summary>
    /// Azure AD plugin
    /// </summary>
    public class AzureActiveDirectoryPlugin : IAzureActiveDirectoryPlugin, IObvilixServerPluginInterface
    {
        private readonly IAzureTokenCredentialProvider _credentialProvider;

        public AzureActiveDirectoryPlugin(IAzureTokenCredentialProvider credentialProvider)
        {
            _credentialProvider = credentialProvider;
        }
        
        /// <summary>
        /// Gets all device group memberships
        /// </summary>
        /// <param name="deviceId">the azure ad device id</param>
        public async IAsyncEnumerable<AzureAdGroupId> GetDeviceGroupMemberships(string clientId, string tenantId, string clientSecret, string deviceId)
        {
            var token = await GetToken(clientId, tenantId, clientSecret);

            // Single quotes are doubled so the id stays inside the OData string literal: a'b
            // becomes 'a''b'; a null id gives deviceId eq ''. transitiveMemberOf includes groups
            // reached through nested membership.
            var qry = "https://graph.microsoft.com/v1.0/devices?$filter=deviceId eq '" + deviceId?.Replace("'", "''") + "'&$expand=transitiveMemberOf";
            var deviceResult = await GetData(token, qry);
            var jsonResult = JObject.Parse(deviceResult)["value"];
            var jsonDevices = JArray.Parse(jsonResult!.ToString());
            // No device with that id yields an empty sequence rather than an error.
            if (jsonDevices.Count == 0)
            {
                yield break;
            }
            // Only the first matching device is read.
            var groups = jsonDevices[0]["transitiveMemberOf"];
            var jsonGroups = JArray.Parse(groups!.ToString()).ToList();
            
            for (var n = 0; n < jsonGroups.Count; n++)
            {
                // Guid.Parse throws FormatException if an id is not a GUID, which ends enumeration
                // partway through.
                var id = Guid.Parse(jsonGroups[n]["id"]!.ToString());
                yield return new AzureAdGroupId() {Id = id};
            }
        }
        
        private async Task<string> GetToken(string clientId, string tenantId, string clientSecret)
        {
            var authority = "https://login.microsoftonline.com/{0}";
            var scopes = new List<string> { "https://graph.microsoft.com/.default" };
            var authorityUri = string.Format(CultureInfo.InvariantCulture, authority, tenantId);

            // The client-credentials flow with the .default scope grants whatever Graph
            // application permissions the app registration has.
            var result = await ConfidentialClientApplicationBuilder
                .Create(clientId)
                .WithClientSecret(clientSecret)
                .WithAuthority(new System.Uri(authorityUri), true)
                .Build()
                .AcquireTokenForClient(scopes)
                .ExecuteAsync();
            
            return result.AccessToken;
        }

        private async Task<string> GetData(string token, string qry, string consistencyLevel = null, HttpContent postBody = null)
        {
            using var httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            // The ConsistencyLevel header is added only when a non-blank value is given.
            if (!string.IsNullOrWhiteSpace(consistencyLevel))
            {
                httpClient.DefaultRequestHeaders.Add("ConsistencyLevel", consistencyLevel);
            }

            HttpResponseMessage response = null;

            // A null body means GET; any body means POST.
            if (postBody == null)
            {
                response = await httpClient.GetAsync(qry);
            }
            else
            {
                response = await httpClient.PostAsync(qry, postBody);
            }
            
            using var responseScope = response;
            // A non-success status throws HttpRequestException before the body is read, so callers
            // never receive error text.
            response.EnsureSuccessStatusCode();
            
            if (response.Content != null)
            {
                return await response.Content.ReadAsStringAsync();
            }
            
            return "";
        }
        
        /// <summary>
        /// tests connection during setup configuration
        /// </summary>
        public async Task TestNewServiceConnection(string tenantId, string clientId, string clientSecret, string proxyCertificate)
        {
            var client = new GraphServiceClient(new ClientSecretCredential(tenantId, clientId, clientSecret))
                .Devices;
            // Graph requires the eventual ConsistencyLevel header when $count is requested. The
            // result is discarded; success means the credentials and permissions were accepted.
            await client.GetAsync(requestConfiguration =>
            {
                requestConfiguration.QueryParameters.Count = true;
                requestConfiguration.Headers.Add("ConsistencyLevel", "eventual");
            });
        }

        public async Task TestServiceConnection(string tenantId, string clientId, string proxyCertificate)
        {
            // The secret stays inside the provider, so this path takes only tenant and client ids.
            var client = new GraphServiceClient(await _credentialProvider.GetCredential(tenantId, clientId))
                .Devices;
            await client.GetAsync(requestConfiguration =>
            {
                requestConfiguration.QueryParameters.Count = true;
                requestConfiguration.Headers.Add("ConsistencyLevel", "eventual");
            });
        }
    }
}
