using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Graph;
using Microsoft.Kiota.Abstractions.Authentication;

namespace Obvilix.RightClickTools.GraphAuthentication
{
    /// <summary>
    /// Builds a Microsoft Graph client over an access token the caller already holds (the console
    /// signs the user in and hands the token to the action as MicrosoftGraphAccessToken).
    /// </summary>
    public class GraphClient
    {
        public GraphServiceClient CreateGraphServiceClient(string token)
        {
            return new GraphServiceClient(new BaseBearerTokenAuthenticationProvider(new StaticAccessTokenProvider(token)));
        }

        private class StaticAccessTokenProvider : IAccessTokenProvider
        {
            private readonly string _token;

            public StaticAccessTokenProvider(string token)
            {
                _token = token;
            }

            public AllowedHostsValidator AllowedHostsValidator { get; } = new AllowedHostsValidator();

            public Task<string> GetAuthorizationTokenAsync(Uri uri, Dictionary<string, object> additionalAuthenticationContext = null, CancellationToken cancellationToken = default)
            {
                return Task.FromResult(_token);
            }
        }
    }
}
