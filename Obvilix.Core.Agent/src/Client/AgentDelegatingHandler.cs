using System.Net.Http.Headers;
using Obvilix.Core.Agent.Client.Authentication;

namespace Obvilix.Core.Agent.Client;

/// <summary>
/// Primary handler of the agent gateway clients: sends each request with the agent's bearer token. Not enrolled means
/// no token, and the request fails with the token provider's exception.
/// </summary>
public class AgentDelegatingHandler : DelegatingHandler
{
    private readonly IAccessTokenProvider _accessTokenProvider;

    public AgentDelegatingHandler(IAccessTokenProvider accessTokenProvider)
        : base(new HttpClientHandler())
    {
        _accessTokenProvider = accessTokenProvider;
    }

    protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessTokenProvider.GetAccessToken());
        return base.SendAsync(request, cancellationToken);
    }
}
