/*
 * Wraps the static AnalyticsClient with a settings check and also forwards AnalyticsEvent messages
 * from the event publisher. The constructor subscribes to AnalyticsEvent.TypeId, and Dispose
 * unsubscribes with the stored token, so an instance keeps receiving events until it is disposed.
 * Each track call opens a scope, resolves IAnalyticsSettings there, and sends only when analytics
 * is enabled.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Eventing;

namespace Obvilix.Analytics
{
    public class SettingsBasedAnalyticsClient : IAnalyticsClient, IDisposable
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly IEventPublisher _eventPublisher;
        private readonly SubscriptionToken _analyticsEventToken;
        private readonly AnalyticsClient _client;

        public SettingsBasedAnalyticsClient(
            AnalyticsClient client,
            IServiceProvider serviceProvider,
            IEventPublisher eventPublisher)
        {
            _client = client;
            _serviceProvider = serviceProvider;
            _eventPublisher = eventPublisher;

            _analyticsEventToken = _eventPublisher.Subscribe<SettingsBasedAnalyticsClient, AnalyticsEvent>(
                this,
                AnalyticsEvent.TypeId,
                ReceiveEvent);
        }

        public void Dispose()
        {
            _eventPublisher.Unsubscribe(_analyticsEventToken);
        }

        public async Task TrackEvent(string name, string? message, Dictionary<string, string>? properties)
        {
            using var scope = _serviceProvider.CreateScope();
            // IAnalyticsSettings must be registered; otherwise GetService returns null and the
            // null-forgiving call throws a NullReferenceException.
            if (await scope.ServiceProvider.GetService<IAnalyticsSettings>()!.IsAnalyticsEnabled())
            {
                await _client.TrackEvent(name, message, properties);
            }
        }

        public async Task TrackException(Exception e, Dictionary<string, string>? properties)
        {
            using var scope = _serviceProvider.CreateScope();
            if (await scope.ServiceProvider.GetService<IAnalyticsSettings>()!.IsAnalyticsEnabled())
            {
                await _client.TrackException(e, properties);
            }
        }

        private async Task ReceiveEvent(object recipient, AnalyticsEvent message)
        {
            // Events with a blank name or message are ignored. Exception events built with the
            // Exception constructor have a null Name, so they are never forwarded here.
            if (string.IsNullOrWhiteSpace(message?.Name) || string.IsNullOrWhiteSpace(message?.Message))
            {
                return;
            }

            await TrackEvent(message.Name, message.Message, message.Properties);
        }
    }
}
