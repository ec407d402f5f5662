/*
 * Maps only AnalyticsEvent's type ID to the AnalyticsEvent type; any other ID yields a failed
 * Result naming that ID.
 */
using Obvilix.Core.Common;
using Obvilix.Core.Common.Eventing.Transports;

namespace Obvilix.Analytics;

internal class AnalyticsEventTypeResolver : IEventTypeResolver
{
    /// <inheritdoc />
    public Result<Type> Resolve(Guid eventTypeId)
    {
        if (eventTypeId != AnalyticsEvent.TypeId)
        {
            return Result.Fail<Type>($"Unhandled event type ID: {eventTypeId}");
        }

        return Result.Ok<Type>(typeof(AnalyticsEvent));
    }
}
