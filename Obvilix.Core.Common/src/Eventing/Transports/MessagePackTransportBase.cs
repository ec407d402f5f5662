/*
 * Shared MessagePack helpers for transports. CreateTransportDtoBuffer serializes the event, wraps
 * the bytes together with its type id, instance id and channel in a TransportDataDto, and then
 * serializes that envelope again. CreateTransportDto stops before the second serialization.
 */
namespace Obvilix.Core.Common.Eventing.Transports;

internal abstract class MessagePackTransportBase
{
    internal byte[] CreateTransportDtoBuffer<TEvent>(TEvent eventData, Guid eventInstanceId, Guid channel)
        where TEvent : class, IObvilixEvent
    {
        var transportDto = new TransportDataDto(MessagePack.MessagePackSerializer.Serialize(eventData),
            eventData.EventTypeId, eventInstanceId, channel);

        return MessagePack.MessagePackSerializer.Serialize(transportDto);
    }

    internal TransportDataDto CreateTransportDto<TEvent>(TEvent eventData, Guid eventInstanceId, Guid channel)
        where TEvent : class, IObvilixEvent
    {
        return new TransportDataDto(MessagePack.MessagePackSerializer.Serialize(eventData), eventData.EventTypeId,
            eventInstanceId, channel);
    }

    /// <summary>
    /// The input object is left unchanged, and a new instance of convertToType built from the bytes
    /// is returned.
    /// </summary>
    internal object ConvertToType(Type convertToType, object data)
    {
        // Re-serialize so the raw data of the passed type is converted to the type for which the event
        // has been registered.
        var serialized = MessagePack.MessagePackSerializer.Serialize(data);
        var convertedData = MessagePack.MessagePackSerializer.Deserialize(convertToType, new MemoryStream(serialized));

        return convertedData;
    }
}
