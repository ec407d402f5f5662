using System;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.Eventing.Transports;

/// <summary>
/// An event transport that sends events and raises an event when transport data is received.
/// </summary>
internal interface IEventTransport
{
    /// <summary>
    /// Occurs when transport data is received.
    /// </summary>
    event EventHandler<TransportData> Received;

    /// <summary>
    /// Sends an event to the specified channel.
    /// </summary>
    /// <typeparam name="TEvent">The type of the event.</typeparam>
    /// <param name="eventData">The event data.</param>
    /// <param name="eventInstanceId">The ID of the event instance.</param>
    /// <param name="channel">The channel to send the event to.</param>
    Task Send<TEvent>(TEvent eventData, Guid eventInstanceId, Guid channel) where TEvent : class, IObvilixEvent;
}
