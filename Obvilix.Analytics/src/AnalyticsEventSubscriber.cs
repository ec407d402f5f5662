/*
 * Receives AnalyticsEvent messages from the hosted eventing pipeline and forwards each one to the
 * analytics client, first dropping with a logged warning any event that is null or lacks a name or
 * message.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Eventing.Host;

namespace Obvilix.Analytics;

internal class AnalyticsEventSubscriber : IHostedEventSubscriber<AnalyticsEvent>
{
    private readonly IAnalyticsClient<AnalyticsEventSubscriber> _analyticsClient;
    private readonly ILogger<AnalyticsEventSubscriber> _logger;

    public AnalyticsEventSubscriber(IAnalyticsClient<AnalyticsEventSubscriber> analyticsClient, ILogger<AnalyticsEventSubscriber> logger)
    {
        _analyticsClient = analyticsClient;
        _logger = logger;
    }

    public async Task HandleEvent(AnalyticsEvent eventData)
    {
        if (eventData is null)
        {
            _logger.LogWarning("Dropped null analytics event.");
            return;
        }

        // Whitespace-only values count as missing; the warning logs only whether each field was
        // present, never its content.
        if (string.IsNullOrWhiteSpace(eventData.Name) || string.IsNullOrWhiteSpace(eventData.Message))
        {
            _logger.LogWarning(
                "Dropped analytics event due to missing required values. Name provided: {hasName}, Message provided: {hasMessage}.",
                !string.IsNullOrWhiteSpace(eventData.Name),
                !string.IsNullOrWhiteSpace(eventData.Message));
            return;
        }

        // Exceptions from TrackEvent are not caught here and pass up to whatever invoked
        // HandleEvent.
        await _analyticsClient.TrackEvent(eventData.Name, eventData.Message, eventData.Properties);
    }
}
