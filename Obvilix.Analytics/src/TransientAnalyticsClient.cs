/*
 * Per-type analytics client registered as an open generic. Its constructor asks the provider for a
 * client named after typeof(T).Name, the short name without namespace, and both methods delegate
 * to that client. For example, UnhandledExceptionTracker reports as "UnhandledExceptionTracker",
 * and List<int> as "List`1".
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.Analytics
{
    internal class TransientAnalyticsClient<T> : IAnalyticsClient<T>, IAnalyticsClient where T : class
    {
        private readonly IAnalyticsClient _client;

        public TransientAnalyticsClient(IAnalyticsClientProvider analyticsClientProvider)
        {
            _client = analyticsClientProvider.CreateClient(typeof(T).Name);
        }

        public async Task TrackEvent(string name, string? message, Dictionary<string, string>? properties)
        {
            await _client.TrackEvent(name, message, properties);
        }

        public async Task TrackException(Exception e, Dictionary<string, string>? properties)
        {
            await _client.TrackException(e, properties);
        }
    }
}
