/*
 * Event transport over a SignalR hub at the given endpoint. No hub for it is in the repository, so
 * the hub method names follow IEventPublisher: each published event goes to the hub's "Publish"
 * as a TransportDataDto, and DTOs the hub sends to "ReceiveEvent" are resolved to their event type
 * and raised as received. An event that comes back to its sender is dropped by the subscription's
 * instance-ID check.
 */
using System.Threading;
using CommunityToolkit.Diagnostics;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.Core.Common.Eventing.Transports;

internal class SignalRTransport : MessagePackTransportBase, IEventTransport
{
    private readonly IEnumerable<IEventTypeResolver> _eventTypeResolvers;
    private readonly ILogger<SignalRTransport> _logger;
    private readonly HubConnection _connection;
    private readonly SemaphoreSlim _connectLock = new SemaphoreSlim(1, 1);

    public SignalRTransport(string hubEndpoint, IEnumerable<IEventTypeResolver> eventTypeResolvers,
        ILogger<SignalRTransport> logger)
    {
        Guard.IsNotNullOrWhiteSpace(hubEndpoint, nameof(hubEndpoint));
        Guard.IsNotNull(logger, nameof(logger));

        _eventTypeResolvers = eventTypeResolvers;
        _logger = logger;

        _connection = new HubConnectionBuilder()
            .WithUrl(hubEndpoint)
            .AddMessagePackProtocol()
            .Build();

        _connection.On<TransportDataDto>(nameof(IEventPublisher.ReceiveEvent), OnReceived);
    }

    #region Implementation of IEventTransport

    public async Task Send<TEvent>(TEvent eventData, Guid eventInstanceId, Guid channel)
        where TEvent : class, IObvilixEvent
    {
        if (_eventTypeResolvers is null || !_eventTypeResolvers.Any())
        {
            _logger.LogWarning("No {interface} implementations have been registered.", nameof(IEventTypeResolver));

            return;
        }

        // The publisher does not await transports, so failures are logged here.
        try
        {
            await EnsureConnected();
            await _connection.InvokeAsync(nameof(IEventPublisher.Publish),
                CreateTransportDto(eventData, eventInstanceId, channel));
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to send event type {eventType} to the hub.", typeof(TEvent).FullName);
        }
    }

    public event EventHandler<TransportData> Received;

    #endregion

    private async Task EnsureConnected()
    {
        await _connectLock.WaitAsync();

        try
        {
            if (_connection.State == HubConnectionState.Disconnected)
            {
                await _connection.StartAsync();
            }
        }
        finally
        {
            _connectLock.Release();
        }
    }

    private void OnReceived(TransportDataDto dto)
    {
        foreach (var resolver in _eventTypeResolvers)
        {
            var resolveResult = resolver.Resolve(dto.EventTypeId);

            if (resolveResult.IsSuccess)
            {
                var resolvedType = resolveResult.Value;
                var convertedData = MessagePack.MessagePackSerializer.Deserialize(resolvedType, new MemoryStream(dto.EventContent));

                Received?.Invoke(this,
                    new TransportData(convertedData, resolvedType, dto.EventTypeId, dto.EventInstanceId, dto.Channel));

                return;
            }
        }

        _logger.LogInformation("Unable to resolve event type ID: {id}", dto.EventTypeId);
    }
}
