using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.Core.Common.Eventing.Extensions;

public static class EventingServiceCollectionExtensions
{
    /// <summary>
    /// Registers the event publisher and its subscriber host, and returns the builder that adds
    /// transports, resolvers and hosted subscribers. May be called by several modules: the
    /// publisher keeps a single in-process transport.
    /// </summary>
    public static IEventPublisherBuilder AddEventPublisher(this IServiceCollection services)
    {
        return new EventPublisherBuilder(services);
    }
}
