/*
 * Reports events and exceptions for one event source type through the shared HTTP transport, after
 * asking the optional settings whether analytics is enabled. Session and application ID are read
 * from the shared session information at each call rather than copied. As a result, every client
 * made by the provider reports into the same session.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Analytics
{
    internal class InternalAnalyticsClient : IAnalyticsClient
    {
        private readonly string _eventSourceType;
        private readonly AnalyticsSessionInformation _analyticsSessionInformation;
        private readonly IAnalyticsSettings? _analyticsSettings;
        private readonly IAnalyticsHttpClient _client;

        public InternalAnalyticsClient(
            string eventSourceType,
            IAnalyticsHttpClient client,
            AnalyticsSessionInformation analyticsSessionInformation,
            IAnalyticsSettings? analyticsSettings = null)
        {
            _eventSourceType = eventSourceType;
            _analyticsSessionInformation = analyticsSessionInformation;
            _analyticsSettings = analyticsSettings;
            _client = client;
        }

        public async Task TrackEvent(string name, string? message, Dictionary<string, string>? properties)
        {
            // The setting is queried on every call, not cached, so turning analytics off takes
            // effect for the next report. With no settings object, every report is sent.
            if (_analyticsSettings != null && !await _analyticsSettings.IsAnalyticsEnabled())
            {
                return;
            }

            await _client.TrackEvent(name, message, properties, _analyticsSessionInformation.Session, _eventSourceType, _analyticsSessionInformation.ApplicationId);
        }

        public async Task TrackException(Exception e, Dictionary<string, string>? properties)
        {
            if (_analyticsSettings != null && !await _analyticsSettings.IsAnalyticsEnabled())
            {
                return;
            }

            await _client.TrackException(e, properties, _analyticsSessionInformation.Session, _eventSourceType, _analyticsSessionInformation.ApplicationId);
        }
    }
}
