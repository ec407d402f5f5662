using System;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.Eventing;

/// <summary>
/// Represents the functionality of an EventPublisher
/// </summary>
public interface IEventPublisher
{
    /// <summary>
    /// Checks whether the subscriber is subscribed to the specified event type.
    /// </summary>
    /// <typeparam name="TSubscriber">The type of the subscriber.</typeparam>
    /// <param name="subscriber">The subscriber to check the subscription for.</param>
    /// <param name="eventTypeId">The event type ID.</param>
    /// <returns>True if subscribed, false otherwise.</returns>
    bool IsSubscribed<TSubscriber>(TSubscriber subscriber, Guid eventTypeId) where TSubscriber : class;

    /// <summary>
    /// Checks whether the subscriber is subscribed to the specified event type and channel.
    /// </summary>
    /// <typeparam name="TSubscriber">The type of the subscriber.</typeparam>
    /// <param name="subscriber">The subscriber to check the subscription for.</param>
    /// <param name="eventTypeId">The event type ID.</param>
    /// <param name="channel">The channel ID.</param>
    /// <returns>True if subscribed, false otherwise.</returns>
    bool IsSubscribed<TSubscriber>(TSubscriber subscriber, Guid eventTypeId, Guid channel) where TSubscriber : class;

    /// <summary>
    /// Checks whether the specified subscription token corresponds to an existing subscription.
    /// </summary>
    /// <param name="subscriptionToken">The subscription token to check.</param>
    /// <returns>True if the subscription token exists, false otherwise.</returns>
    bool IsSubscribed(SubscriptionToken subscriptionToken);

    /// <summary>
    /// Publishes an event on the default channel to all subscribers.
    /// </summary>
    /// <typeparam name="TEvent">The type of the event.</typeparam>
    /// <param name="eventData">The data that should be sent to subscribers.</param>
    void Publish<TEvent>(TEvent eventData) where TEvent : class, IObvilixEvent;

    /// <summary>
    /// Publishes an event on the specified channel to all subscribers.
    /// </summary>
    /// <typeparam name="TEvent">The type of the event.</typeparam>
    /// <param name="eventData">The data that should be sent to subscribers.</param>
    /// <param name="channel">The channel ID.</param>
    void Publish<TEvent>(TEvent eventData, Guid channel) where TEvent : class, IObvilixEvent;

    /// <summary>
    /// Receives an event from an external source.
    /// </summary>
    /// <param name="eventType">The type of the event.</param>
    /// <param name="transportDataDto">The data transfer object containing the event data.</param>
    void ReceiveEvent(Type eventType, Transports.TransportDataDto transportDataDto);

    /// <summary>
    /// Subscribes to the specified event type.
    /// </summary>
    /// <typeparam name="TSubscriber">The type of the subscriber.</typeparam>
    /// <typeparam name="TEvent">The type of the event.</typeparam>
    /// <param name="subscriber">The subscriber.</param>
    /// <param name="eventTypeId">The event type ID.</param>
    /// <param name="handler">The event handler.</param>
    /// <returns>A <see cref="SubscriptionToken"/> representing the subscription.</returns>
    SubscriptionToken Subscribe<TSubscriber, TEvent>(TSubscriber subscriber, Guid eventTypeId, Func<TSubscriber, TEvent, Task> handler)
        where TEvent : class, IObvilixEvent
        where TSubscriber : class;

    /// <summary>
    /// Subscribes to the specified event type and channel.
    /// </summary>
    /// <typeparam name="TSubscriber">The type of the subscriber.</typeparam>
    /// <typeparam name="TEvent">The type of the event.</typeparam>
    /// <param name="subscriber">The subscriber.</param>
    /// <param name="eventTypeId">The event type ID.</param>
    /// <param name="channel">The channel ID.</param>
    /// <param name="handler">The event handler.</param>
    /// <returns>A <see cref="SubscriptionToken"/> representing the subscription.</returns>
    SubscriptionToken Subscribe<TSubscriber, TEvent>(TSubscriber subscriber, Guid eventTypeId, Guid channel, Func<TSubscriber, TEvent, Task> handler)
        where TEvent : class, IObvilixEvent
        where TSubscriber : class;

    /// <summary>
    /// Unsubscribes from a subscription using the provided subscription token.
    /// </summary>
    /// <param name="subscriptionToken">The subscription token.</param>
    /// <returns>True if the subscription was successfully canceled, false otherwise.</returns>
    bool Unsubscribe(SubscriptionToken subscriptionToken);
}
