using System;
using System.Runtime.Serialization;
using MessagePack;
using Obvilix.Core.Common.Eventing;

namespace Obvilix.Core.Common.SignalR.Events;

/// <summary>
/// Event thrown when a SignalR client has been reconnected
/// </summary>
[DataContract]
public class SignalRReconnectedEvent : IObvilixEvent
{
    /// <inheritdoc cref="SignalRReconnectedEvent"/>
    [SerializationConstructor]
    public SignalRReconnectedEvent(DateTimeOffset disconnectedTime, DateTimeOffset reconnectedTime)
    {
        DisconnectedTime = disconnectedTime;
        ReconnectedTime = reconnectedTime;
    }

    /// <summary cref="EventType">
    /// Unique Guid for the event
    /// </summary>
    public static Guid EventType => Guid.Parse("407fbead-be08-40d0-a58f-706c23e94655");

    /// <summary cref="IObvilixEvent.EventTypeId">
    /// Unique Guid for the event
    /// </summary>
    [IgnoreDataMember] public Guid EventTypeId => EventType;

    /// <summary>
    /// DateTimeOffset when the client disconnected
    /// </summary>
    [DataMember] public DateTimeOffset DisconnectedTime { get; set; }

    /// <summary>
    /// DateTimeOffset when the client reconnected
    /// </summary>
    [DataMember] public DateTimeOffset ReconnectedTime { get; set; }
}
