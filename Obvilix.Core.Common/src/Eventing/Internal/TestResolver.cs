/*
 * Resolves the two test event type ids to their CLR types and defines those two test events.
 * TestOkEvent carries a message and TestFailEvent carries an error. Each exposes a static TypeId
 * and a serialized EventTypeId that defaults to it. The two-argument constructor marked for
 * MessagePack restores both values on deserialization.
 */
using Obvilix.Core.Common.Eventing.Transports;
using System;

namespace Obvilix.Core.Common.Eventing.Internal;

internal class TestResolver : IEventTypeResolver
{
    public Result<Type> Resolve(Guid eventTypeId)
    {
        if (eventTypeId == TestOkEvent.TypeId)
        {
            return Result.Ok(typeof(TestOkEvent));
        }
        else if (eventTypeId == TestFailEvent.TypeId)
        {
            return Result.Ok(typeof(TestFailEvent));
        }

        // Any other id, including Guid.Empty, returns a failed result that names the id instead of
        // throwing.
        return Result.Fail<Type>($"Unhandled event type ID: {eventTypeId}");
    }
}
[global::System.Runtime.Serialization.DataContractAttribute()]
public class TestOkEvent : IObvilixEvent
{
    /// <summary>
    /// Unlike the non-test events, EventTypeId is a serialized property with a private setter, so a
    /// deserialized instance reports whatever id its payload carried.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public global::System.Guid EventTypeId { get; private set; } = TypeId;

    public static global::System.Guid TypeId { get; } = global::System.Guid.Parse("416ad8b4-8491-4974-adbe-8ccffe531b08");

    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public string Message { get; private set; }

    public TestOkEvent(string message)
    {
        Message = message;
    }

    [global::MessagePack.SerializationConstructor]
    public TestOkEvent(string message, global::System.Guid eventTypeId)
    {
        Message = message;
        EventTypeId = eventTypeId;
    }
}

[global::System.Runtime.Serialization.DataContractAttribute()]
public class TestFailEvent : IObvilixEvent
{
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public global::System.Guid EventTypeId { get; private set; } = TypeId;

    public static global::System.Guid TypeId { get; } = global::System.Guid.Parse("70031515-1851-44e4-99f5-98fd1fb92d49");

    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public string Error { get; private set; }

    public TestFailEvent(string error)
    {
        Error = error;
    }

    [global::MessagePack.SerializationConstructor]
    public TestFailEvent(string error, global::System.Guid eventTypeId)
    {
        Error = error;
        EventTypeId = eventTypeId;
    }
}
