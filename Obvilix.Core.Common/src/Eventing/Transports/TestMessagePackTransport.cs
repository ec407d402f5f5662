/*
 * Delivers events in the same process after a full MessagePack envelope round trip, which
 * exercises the serialization path without any channel between processes. Send builds the
 * serialized TransportDataDto, reads it back, resolves the event type id through the resolvers in
 * order, deserializes the payload as the first resolved type and raises Received synchronously.
 * Missing resolvers give a warning and an unresolved type id gives an information log; in both
 * cases nothing is delivered.
 */
using CommunityToolkit.Diagnostics;
namespace Obvilix.Core.Common.Eventing.Transports;

internal class TestMessagePackTransport : MessagePackTransportBase, IEventTransport
{
    private readonly IEnumerable<IEventTypeResolver> _eventTypeResolvers;
    private readonly ILogger<TestMessagePackTransport> _logger;
    public TestMessagePackTransport(IEnumerable<IEventTypeResolver> eventTypeResolvers, ILogger<TestMessagePackTransport> logger)
    {
        Guard.IsNotNull(logger, nameof(logger));

        _eventTypeResolvers = eventTypeResolvers;
        _logger = logger;
    }

    #region Implementation of IEventTransport
    public Task Send<TEvent>(TEvent eventData, Guid eventInstanceId, Guid channel)
        where TEvent : class, IObvilixEvent
    {
        if (_eventTypeResolvers is null || !_eventTypeResolvers.Any())
        {
            _logger.LogWarning("No {interface} implementations have been registered.", nameof(IEventTypeResolver));

            return Task.CompletedTask;
        }

        var transportDataBuffer = CreateTransportDtoBuffer(eventData, eventInstanceId, channel);
        var dto = MessagePack.MessagePackSerializer.Deserialize<TransportDataDto>(new MemoryStream(transportDataBuffer));

        Result<Type> resolveResult = null;

        foreach (var resolver in _eventTypeResolvers)
        {
            resolveResult = resolver.Resolve(dto.EventTypeId);

            if (resolveResult.IsSuccess)
            {
                var resolvedType = resolveResult.Value;
                // Receivers get an object of the resolved type built from the bytes, never the
                // original eventData instance.
                var convertedData = MessagePack.MessagePackSerializer.Deserialize(resolvedType, new MemoryStream(dto.EventContent));

                // Implementation of IEventPublisher invokes all Received handlers.
                Received?.Invoke(this,
                    new TransportData(convertedData, resolvedType, dto.EventTypeId,
                        dto.EventInstanceId, dto.Channel));

                return Task.CompletedTask;
            }
        }

        using var scope = _logger.BeginScope("TestMessagePackTransport");

        _logger.LogInformation("Unable to resolve event type ID: {id}", eventData.EventTypeId);

        return Task.CompletedTask;
    }

    public event EventHandler<TransportData> Received;

    #endregion
}
