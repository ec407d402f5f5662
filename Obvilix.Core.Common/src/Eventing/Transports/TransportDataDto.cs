/*
 * MessagePack envelope that carries a serialized event, with its type id, instance id and channel
 * alongside the payload bytes.
 */
using System.Runtime.Serialization;
using MessagePack;

namespace Obvilix.Core.Common.Eventing.Transports;

[DataContract]
public class TransportDataDto
{
    [SerializationConstructor]
    public TransportDataDto(byte[] eventContent, Guid eventTypeId, Guid eventInstanceId, Guid channel)
    {
        EventContent = eventContent;
        EventTypeId = eventTypeId;
        EventInstanceId = eventInstanceId;
        Channel = channel;
    }

    [DataMember]
    public Guid Channel { get; private set; }

    [DataMember]
    public byte[] EventContent { get; private set; }

    /// <summary>
    /// The initializer runs before the constructor body, which then overwrites it with the passed
    /// value.
    /// </summary>
    [DataMember]
    public Guid EventInstanceId { get; private set; } = Guid.NewGuid();

    [DataMember]
    public Guid EventTypeId { get; private set; }
}
