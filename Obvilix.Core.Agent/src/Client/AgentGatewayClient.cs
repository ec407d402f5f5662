/*
 * Wraps an HttpClient with GET calls to the agent gateway for global and plugin settings, builder
 * actions, license manifests and license type status. Every call builds a relative path under one
 * base route and calls EnsureSuccessStatusCode, so any non-success status becomes an
 * HttpRequestException instead of a returned value. The string and object calls return the whole
 * body at once. The two license calls are async iterators: no request is sent until enumeration
 * starts, and the full body is deserialized before the first item is yielded.
 */
using System.Net.Http.Json;
using Obvilix.Core.ManagementServer.Dto.Agent;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.Core.Agent.Client;

internal class AgentGatewayClient
{
    /// <summary>
    /// Relative route, so every request is resolved against the BaseAddress of the injected
    /// HttpClient.
    /// </summary>
    private const string AgentGatewayUrl = "api/internal/core/agentgateway";

    public HttpClient Client { get; }

    public AgentGatewayClient(HttpClient client)
    {
        Client = client;
    }

    public async Task<string> GetGlobalSetting(string name)
    {
        // The setting name is appended as a raw path segment and the body is returned as text
        // without parsing.
        var response = await Client.GetAsync(AgentGatewayUrl + "/settings/getglobalsetting/" + name);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsStringAsync();
    }
    
    public async Task<string> GetSetting(string plugin, string name)
    {
        var response = await this.Client.GetAsync(AgentGatewayUrl + "/settings/getsetting/" + plugin + "/" + name);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsStringAsync();
    }
    
    public async Task<IEnumerable<Setting>> GetAllSettings()
    {
        var response = await Client.GetAsync(AgentGatewayUrl + "/settings/getallsettings");
        response.EnsureSuccessStatusCode();
        var output = await response.Content.ReadAsStringAsync();
        // Default serializer options here match property names case-sensitively, unlike the
        // case-insensitive options used for license status.
        return System.Text.Json.JsonSerializer.Deserialize<IEnumerable<Setting>>(output);
    }
    
    public async Task<BuilderAction> GetBuilderAction(string actionId)
    {
        var response = await this.Client.GetAsync(AgentGatewayUrl + "/builder/getbuilderaction/" + actionId);
        response.EnsureSuccessStatusCode();
        var output = await response.Content.ReadAsStringAsync();
        // Parsing of the body is left to BuilderAction.Deserialize.
        return BuilderAction.Deserialize(output);
    }
    
    public async IAsyncEnumerable<Licensing.DataStructures.LicenseManifest<Licensing.DataStructures.ObvilixLicense>> GetLicenses()
    {
        // ResponseHeadersRead returns once headers arrive, so the body is streamed into the JSON
        // reader below rather than buffered first.
        var response = await Client.GetAsync(AgentGatewayUrl + "/license/getlicenses", HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        // ReadFromJsonAsync uses the web serializer defaults, which match property names
        // case-insensitively.
        var output = await response.Content.ReadFromJsonAsync<IEnumerable<Licensing.DataStructures.LicenseManifest<Licensing.DataStructures.ObvilixLicense>>>().ConfigureAwait(false);

		foreach (var licenseManifest in output)
		{
			yield return licenseManifest;
		}
    }

    public async IAsyncEnumerable<Licensing.DataStructures.ObvilixLicenseTypeStatus> GetLicenseStatus()
    {
	     var response = await Client.GetAsync(AgentGatewayUrl + "/license/getlicensestatus", HttpCompletionOption.ResponseHeadersRead);
	     response.EnsureSuccessStatusCode();
	     var output = await response.Content.ReadAsStringAsync();
	     // Case-insensitive matching lets camelCase JSON names bind to PascalCase properties.
	     var options = new System.Text.Json.JsonSerializerOptions
	     {
		    PropertyNameCaseInsensitive = true
	     }; 
	     var resultModel = System.Text.Json.JsonSerializer.Deserialize<List<Licensing.DataStructures.ObvilixLicenseTypeStatus>>(output, options);
	    
	    foreach (var licenseManifest in resultModel)
	    {
		    yield return licenseManifest;
	    }
    }
    
}
