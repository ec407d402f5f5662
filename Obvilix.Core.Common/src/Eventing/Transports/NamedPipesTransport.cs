/*
 * Packs each event into a MessagePack envelope and delivers it inside the same process. Send
 * serializes the event into a TransportDataDto buffer, reads the buffer back, and asks the
 * resolvers in order for the type behind the event type id. It deserializes the payload bytes as
 * the first resolved type and raises Received synchronously with the envelope's ids and channel.
 * The constructor requires non-blank server and pipe names and keeps them together with the
 * resolvers and logger.
 */
using System.IO;
using System.IO.Pipes;
using CommunityToolkit.Diagnostics;

namespace Obvilix.Core.Common.Eventing.Transports;

internal class NamedPipesTransport : MessagePackTransportBase, IEventTransport
{
    private readonly IEnumerable<IEventTypeResolver> _eventTypeResolvers;
    private readonly ILogger<NamedPipesTransport> _logger;
    private readonly string _pipeName;
    private readonly string _pipeServer;

    public NamedPipesTransport(string pipeServer, string pipeName, IEnumerable<IEventTypeResolver> eventTypeResolvers,
        ILogger<NamedPipesTransport> logger)
    {
        Guard.IsNotNullOrWhiteSpace(pipeName, nameof(pipeName));
        Guard.IsNotNullOrWhiteSpace(pipeServer, nameof(pipeServer));
        Guard.IsNotNull(logger, nameof(logger));

        _pipeServer = pipeServer;
        _pipeName = pipeName;
        _eventTypeResolvers = eventTypeResolvers;
        _logger = logger;
    }

    #region Implementation of IEventTransport

    public Task Send<TEvent>(TEvent eventData, Guid eventInstanceId, Guid channel)
        where TEvent : class, IObvilixEvent
    {
        // Events are dropped with a warning when no resolver is registered.
        if (_eventTypeResolvers is null || !_eventTypeResolvers.Any())
        {
            _logger.LogWarning("No {interface} implementations have been registered.", nameof(IEventTypeResolver));

            return Task.CompletedTask;
        }

        var transportDataBuffer = CreateTransportDtoBuffer(eventData, eventInstanceId, channel);
        // Reading the buffer back yields the same fields that a receiver of the serialized
        // envelope would see.
        var dto = MessagePack.MessagePackSerializer.Deserialize<TransportDataDto>(new MemoryStream(transportDataBuffer));

        Result<Type> resolveResult = null;

        foreach (var resolver in _eventTypeResolvers)
        {
            resolveResult = resolver.Resolve(dto.EventTypeId);

            if (resolveResult.IsSuccess)
            {
                var resolvedType = resolveResult.Value;
                // Only the payload bytes are deserialized, and they become the resolved type
                // rather than TEvent.
                var convertedData = MessagePack.MessagePackSerializer.Deserialize(resolvedType, new MemoryStream(dto.EventContent));

                // Implementation of IEventPublisher invokes all Received handlers.
                Received?.Invoke(this,
                    new TransportData(convertedData, resolvedType, dto.EventTypeId,
                        dto.EventInstanceId, dto.Channel));

                return Task.CompletedTask;
            }
        }

        using var scope = _logger.BeginScope("NamedPipesTransport");

        // Logged at information level after every resolver has failed, and the event is not
        // delivered.
        _logger.LogInformation("Unable to resolve event type ID: {id}", eventData.EventTypeId);

        return Task.CompletedTask;
    }

    public event EventHandler<TransportData> Received;
    #endregion
}
