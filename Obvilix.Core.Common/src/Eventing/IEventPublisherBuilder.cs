using System;

using Obvilix.Core.Common.Eventing.Host;
using Obvilix.Core.Common.Eventing.Transports;

namespace Obvilix.Core.Common.Eventing;

/// <summary>
/// Represents a builder for configuring and constructing an event publisher.
/// </summary>
public interface IEventPublisherBuilder
{
    /// <summary>
    /// Adds the local in-process transport to the event publisher.
    /// </summary>
    /// <returns>The modified <see cref="IEventPublisherBuilder"/> instance.</returns>
    IEventPublisherBuilder AddInProcessTransport();

    /// <summary>
    /// Adds the named pipe transport to the event publisher.
    /// </summary>
    /// <param name="pipeServer">The named pipe server.</param>
    /// <param name="pipeName">The name of the named pipe.</param>
    /// <returns>The modified <see cref="IEventPublisherBuilder"/> instance.</returns>
    IEventPublisherBuilder AddNamedPipesTransport(string pipeServer, string pipeName);

    /// <summary>
    /// Adds the SignalR transport to the event publisher.
    /// </summary>
    /// <param name="hubEndpoint">The endpoint to connect to.</param>
    /// <returns>The modified <see cref="IEventPublisherBuilder"/> instance.</returns>
    IEventPublisherBuilder AddSignalRTransport(string hubEndpoint);

    void ClearTransports();

    /// <summary>
    /// Registers a hosted subscriber for the specified event type.
    /// </summary>
    /// <typeparam name="TEvent">The event type.</typeparam>
    /// <typeparam name="TSubscriberImpl">The hosted subscriber implementation type.</typeparam>
    /// <param name="eventTypeId">The event type ID.</param>
    /// <returns>The modified <see cref="IEventPublisherBuilder"/> instance.</returns>
    IEventPublisherBuilder RegisterHostedSubscriber<TEvent, TSubscriberImpl>(Guid eventTypeId) where TEvent : class, IObvilixEvent where TSubscriberImpl : class, IHostedEventSubscriber<TEvent>;

    /// <summary>
    /// Registers a hosted subscriber for the specified event type and channel.
    /// </summary>
    /// <typeparam name="TEvent">The event type.</typeparam>
    /// <typeparam name="TSubscriberImpl">The hosted subscriber implementation type.</typeparam>
    /// <param name="eventTypeId">The event type ID.</param>
    /// <param name="channel">The channel ID.</param>
    /// <returns>The modified <see cref="IEventPublisherBuilder"/> instance.</returns>
    IEventPublisherBuilder RegisterHostedSubscriber<TEvent, TSubscriberImpl>(Guid eventTypeId, Guid channel) where TEvent : class, IObvilixEvent where TSubscriberImpl : class, IHostedEventSubscriber<TEvent>;

    /// <summary>
    /// Registers an event type resolver to the event publisher.
    /// </summary>
    /// <typeparam name="TResolverImpl">The event type resolver implementation.</typeparam>
    /// <returns>The modified <see cref="IEventPublisherBuilder"/> instance.</returns>
    IEventPublisherBuilder RegisterEventTypeResolver<TResolverImpl>() where TResolverImpl : IEventTypeResolver;
}
