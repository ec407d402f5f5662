namespace Obvilix.Core.Agent.Client;

/// <summary>
/// Typed client for plug-ins that call their own agent gateway routes; its base address is the gateway and its
/// requests carry the agent's bearer token (AgentDelegatingHandler).
/// </summary>
public class AgentGatewayAuthenticatedHttpClient
{
    public HttpClient Client { get; }

    public AgentGatewayAuthenticatedHttpClient(HttpClient client)
    {
        Client = client;
    }

    public Task<HttpResponseMessage> GetAsync(string requestUri)
    {
        return Client.GetAsync(requestUri);
    }

    public Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content)
    {
        return Client.PostAsync(requestUri, content);
    }
}
