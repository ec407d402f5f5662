/*
 * Creates a new InternalAnalyticsClient on each call that reports under the given event source
 * type. Each client shares the provider's HTTP transport, session information and optional
 * settings gate.
 */
using System.Net.Http;

namespace Obvilix.Analytics
{
    internal class AnalyticsClientProvider : IAnalyticsClientProvider
    {
        private readonly IAnalyticsHttpClient _analyticsHttpClient;
        private readonly AnalyticsSessionInformation _analyticsSessionInformation;
        /// <summary>
        /// Null when the container supplies no settings, in which case the created clients never
        /// skip a report.
        /// </summary>
        private readonly IAnalyticsSettings? _analyticsSettings;

        public AnalyticsClientProvider(
            IAnalyticsHttpClient analyticsHttpClient,
            AnalyticsSessionInformation analyticsSessionInformation,
            IAnalyticsSettings? analyticsSettings = null)
        {
            _analyticsHttpClient = analyticsHttpClient;
            _analyticsSessionInformation = analyticsSessionInformation;
            _analyticsSettings = analyticsSettings;
        }

        public IAnalyticsClient CreateClient(string eventSourceType)
        {
            return new InternalAnalyticsClient(eventSourceType, _analyticsHttpClient, _analyticsSessionInformation, _analyticsSettings);
        }
    }
}
