/*
 * Immutable carrier handed from a transport to the publisher, holding the event object, its
 * runtime type, type id, instance id and channel, all fixed at construction.
 */
namespace Obvilix.Core.Common.Eventing.Transports;

internal class TransportData
{
    public TransportData(object eventData, Type eventType, Guid eventTypeId, Guid eventInstanceId, Guid channel)
    {
        EventData = eventData;
        Channel = channel;
        EventType = eventType;
        EventTypeId = eventTypeId;
        EventInstanceId = eventInstanceId;
    }

    public Guid Channel { get; }
    public Type EventType { get; }
    public object EventData { get; }
    public Guid EventInstanceId { get; }
    public Guid EventTypeId { get; }
}
