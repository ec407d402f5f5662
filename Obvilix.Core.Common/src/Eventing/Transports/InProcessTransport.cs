/*
 * Delivers events within the same process. Send asks each registered resolver in turn for a type
 * matching the event's type id. The first success converts the event to that type by a MessagePack
 * round trip and raises Received synchronously, so the publisher dispatches before Send returns.
 * With no resolvers, or none that succeed, the event is only logged and dropped.
 */
using CommunityToolkit.Diagnostics;

namespace Obvilix.Core.Common.Eventing.Transports;

internal class InProcessTransport : MessagePackTransportBase, IEventTransport
{
    private readonly IEnumerable<IEventTypeResolver> _eventTypeResolvers;
    private readonly ILogger<InProcessTransport> _logger;
    public InProcessTransport(IEnumerable<IEventTypeResolver> eventTypeResolvers, ILogger<InProcessTransport> logger)
    {
        Guard.IsNotNull(logger, nameof(logger));

        _eventTypeResolvers = eventTypeResolvers;
        _logger = logger;
    }

    #region Implementation of IEventTransport

    public Task Send<TEvent>(TEvent eventData, Guid eventInstanceId, Guid channel)
        where TEvent : class, IObvilixEvent
    {
        // A null or empty resolver sequence yields a warning and no delivery.
        if (_eventTypeResolvers is null || !_eventTypeResolvers.Any())
        {
            _logger.LogWarning("No {interface} implementations have been registered.", nameof(IEventTypeResolver));

            return Task.CompletedTask;
        }

        var transportData = new TransportData(eventData, typeof(object), eventData.EventTypeId, eventInstanceId,
            channel);

        Result<Type> resolveResult = null;

        foreach (var resolver in _eventTypeResolvers)
        {
            resolveResult = resolver.Resolve(transportData.EventTypeId);

            if (resolveResult.IsSuccess)
            {
                var resolvedType = resolveResult.Value;
                // The resolved type may differ from TEvent, and ConvertToType rebuilds the event
                // as a new object of that type.
                var convertedData = ConvertToType(resolvedType, eventData);

                // Implementation of IEventPublisher invokes all Received handlers.
                Received?.Invoke(this,
                    new TransportData(convertedData, resolvedType, transportData.EventTypeId,
                        transportData.EventInstanceId, transportData.Channel));

                return Task.CompletedTask;
            }
        }

        using var scope = _logger.BeginScope("InProcessTransport");

        // This is reached only when every resolver failed.
        _logger.LogInformation("Unable to resolve event type ID: {id}", eventData.EventTypeId);

        return Task.CompletedTask;
    }

    public event EventHandler<TransportData> Received;

    #endregion
}
