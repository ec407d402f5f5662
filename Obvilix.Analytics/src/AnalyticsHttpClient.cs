/*
 * Serializes events and exceptions to JSON, tagged with the caller's session and event source
 * type, and posts them to per-application paths. The typed HttpClient it wraps gets its base
 * address from ConfigureAnalytics.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obvilix.Analytics.Primitives;

namespace Obvilix.Analytics
{
    internal class AnalyticsHttpClient : IAnalyticsHttpClient
    {
        private readonly HttpClient _client;

        public AnalyticsHttpClient(HttpClient client)
        {
            _client = client;
        }

        public async Task TrackEvent(string name, string? message, Dictionary<string, string>? properties, SessionDto session, string eventSourceType, Guid applicationId)
        {
            var content = new StringContent(
                JsonConvert.SerializeObject(new EventDto { Created = DateTime.UtcNow, Message = message, Name = name, Properties = properties, Session = session, EventSourceType = eventSourceType }),
                Encoding.UTF8, "application/json");

            // The leading slash makes the path root-relative, so only the scheme and host of the
            // base address are kept; a base of host/api/ still posts to host/event/create/{id}.
            await _client.PostAsync($"/event/create/{applicationId}", content);
        }

        public async Task TrackException(Exception e, Dictionary<string, string>? properties, SessionDto session, string eventSourceType, Guid applicationId)
        {
            var content = new StringContent(
                JsonConvert.SerializeObject(new ExceptionDto { Exception = e, Properties = properties, Created = DateTime.UtcNow, Session = session, EventSourceType = eventSourceType }),
                Encoding.UTF8, "application/json");

            await _client.PostAsync($"/event/createexception/{applicationId}", content);
        }
    }
}
