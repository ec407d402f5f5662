using Obvilix.Core.Common.Eventing.Events;
using Obvilix.Core.Common.Eventing.Transports;
using Obvilix.Core.Common.SignalR.Events;

namespace Obvilix.Core.Common.Eventing.Internal;

/// <summary>
/// Maps the IDs of the events this library defines to their types.
/// </summary>
internal class CoreEventTypeResolver : IEventTypeResolver
{
    private static readonly Dictionary<Guid, Type> _types = new()
    {
        [ActionCompleteEvent.TypeId] = typeof(ActionCompleteEvent),
        [ActionExecutedEvent.TypeId] = typeof(ActionExecutedEvent),
        [ActionResultCreatedEvent.TypeId] = typeof(ActionResultCreatedEvent),
        [RmsUiNotificationEvent.TypeId] = typeof(RmsUiNotificationEvent),
        [ServiceConnectionCreatedEvent.TypeId] = typeof(ServiceConnectionCreatedEvent),
        [ServiceConnectionDeletedEvent.TypeId] = typeof(ServiceConnectionDeletedEvent),
        [SignalRReconnectedEvent.EventType] = typeof(SignalRReconnectedEvent),
        [SignalRStartingEvent.EventType] = typeof(SignalRStartingEvent),
    };

    public Result<Type> Resolve(Guid eventTypeId)
    {
        return _types.TryGetValue(eventTypeId, out var type)
            ? Result.Ok(type)
            : Result.Fail<Type>($"Unhandled event type ID: {eventTypeId}");
    }
}
