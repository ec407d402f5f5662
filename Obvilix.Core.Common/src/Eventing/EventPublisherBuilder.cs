/*
 * Configures dependency injection for the eventing system. Creating the builder registers the
 * hosted subscriber host and the publisher as a singleton. Each Add*Transport call adds another
 * singleton IEventTransport factory, and the publisher receives all of them as one sequence.
 * RegisterHostedSubscriber links a scoped subscriber type to a singleton hosted subscription for
 * one event type id and channel. Transports resolve their IEventTypeResolver instances from
 * whatever RegisterEventTypeResolver has added by the time the provider builds them.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Obvilix.Core.Common.Eventing.Host;
using Obvilix.Core.Common.Eventing.Transports;

namespace Obvilix.Core.Common.Eventing;

internal class EventPublisherBuilder : IEventPublisherBuilder
{
    private readonly IServiceCollection _services;

    public EventPublisherBuilder(IServiceCollection services)
    {
        _services = services;

        _services.AddHostedService<EventSubscriberHost>();
        _services.AddSingleton<IEventPublisher, EventPublisher>();
    }

    public IEventPublisherBuilder AddInProcessTransport()
    {
        // Calling this more than once registers several in-process transports, but the publisher
        // keeps only one of them.
        _services.AddSingleton<IEventTransport>(provider =>
        {
            var eventTypeResolvers = provider.GetRequiredService<IEnumerable<IEventTypeResolver>>();
            var logger = provider.GetRequiredService<ILogger<InProcessTransport>>();

            return new InProcessTransport(eventTypeResolvers, logger);
        });

        return this;
    }

    public IEventPublisherBuilder AddNamedPipesTransport(string pipeServer, string pipeName)
    {
        _services.AddSingleton<IEventTransport>(provider =>
        {
            var eventTypeResolvers = provider.GetRequiredService<IEnumerable<IEventTypeResolver>>();
            var logger = provider.GetRequiredService<ILogger<NamedPipesTransport>>();

            return new NamedPipesTransport(pipeServer, pipeName, eventTypeResolvers, logger);
        });

        return this;
    }

    public IEventPublisherBuilder AddSignalRTransport(string hubEndpoint)
    {
        _services.AddSingleton<IEventTransport>(provider =>
        {
            var eventTypeResolvers = provider.GetRequiredService<IEnumerable<IEventTypeResolver>>();
            var logger = provider.GetRequiredService<ILogger<SignalRTransport>>();

            return new SignalRTransport(hubEndpoint, eventTypeResolvers, logger);
        });

        return this;
    }

    /// <summary>
    /// Removes every IEventTransport registration made so far. It returns void, so a builder chain
    /// cannot continue past it.
    /// </summary>
    public void ClearTransports()
    {
        _services.RemoveAll<IEventTransport>();
    }

    public IEventPublisherBuilder RegisterEventTypeResolver<TResolverImpl>()
        where TResolverImpl : IEventTypeResolver
    {
        _services.AddSingleton(typeof(IEventTypeResolver), typeof(TResolverImpl));

        return this;
    }

    public IEventPublisherBuilder RegisterHostedSubscriber<TEvent, TSubscriberImpl>(Guid eventTypeId)
        where TEvent : class, IObvilixEvent
        where TSubscriberImpl : class, IHostedEventSubscriber<TEvent>
    {
        RegisterHostedSubscriber<TEvent, TSubscriberImpl>(eventTypeId, Guid.Empty);

        return this;
    }

    public IEventPublisherBuilder RegisterHostedSubscriber<TEvent, TSubscriberImpl>(Guid eventTypeId, Guid channel)
        where TEvent : class, IObvilixEvent
        where TSubscriberImpl : class, IHostedEventSubscriber<TEvent>
    {
        // Registered as scoped, so each resolution inside a new scope yields its own subscriber
        // instance.
        _services.AddScoped<IHostedEventSubscriber<TEvent>, TSubscriberImpl>();

        _services.AddSingleton<IHostedSubscription>(services =>
        {
            // This scope lives only while the HostedSubscription is built, and the subscriber
            // resolved in it is passed along as the subscription's subscriber object.
            using (var scope = services.CreateScope())
            {
                var subscriber = scope.ServiceProvider.GetRequiredService<IHostedEventSubscriber<TEvent>>();

                return new HostedSubscription(eventTypeId,
                    channel,
                    async (sender, eventData) =>
                    {
                        // Each event gets its own scope and subscriber instance, disposed when
                        // HandleEvent completes. The cast assumes eventData is a TEvent.
                        using (var eventScope = services.CreateScope())
                        {
                            var eventSubscriber = eventScope.ServiceProvider.GetRequiredService<IHostedEventSubscriber<TEvent>>();
                            await eventSubscriber.HandleEvent((TEvent)eventData);
                        }
                    },
                    subscriber);
            }
        });

        return this;
    }
}
