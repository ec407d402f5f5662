/*
 * Envelope carrying one chunk of a serialized message, tagged with the message Id, the chunk's
 * index, first and last chunk flags and a content type. It is marked for both DataContract and
 * MessagePack serialization, and its properties are set only through the constructor.
 */
using System.Runtime.Serialization;
using MessagePack;

namespace Obvilix.Core.Common.Messaging;

[DataContract]
public class DtoWrapper
{
    /// <summary>
    /// MessagePack uses this constructor to rebuild the object when deserializing.
    /// </summary>
    [SerializationConstructor]
    public DtoWrapper(
        Guid id,
        IEnumerable<byte> messageChunk,
        int chunkIndex,
        bool isFirstChunk,
        bool isLastChunk,
        DtoContentType contentType
    )
    {
        Id = id;
        MessageChunk = messageChunk;
        ChunkIndex = chunkIndex;
        IsFirstChunk = isFirstChunk;
        IsLastChunk = isLastChunk;
        ContentType = contentType;
    }

    [DataMember]
    public IEnumerable<byte> MessageChunk { get; private set; } = [];

    [DataMember]
    public int ChunkIndex { get; private set; }

    [DataMember]
    public DtoContentType ContentType { get; private set; }

    [DataMember]
    public Guid Id { get; private set; }

    [DataMember]
    public bool IsFirstChunk { get; private set; }

    [DataMember]
    public bool IsLastChunk { get; private set; }
}
