/*
 * Forwards error-level log entries that carry an exception to a dependency-injection analytics
 * client whose event source type is the logger's category. Each logged error opens a new service
 * scope, resolves IAnalyticsClientProvider there and creates a fresh client. This lets a singleton
 * logger use the transient provider.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.WebSockets;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Obvilix.Analytics.Logging
{
    internal sealed class TypeBasedAnalyticsLogger : ILogger
    {
        private string? _categoryName;
        private IServiceScopeFactory _serviceScopeFactory;

        public TypeBasedAnalyticsLogger(string? categoryName, IServiceScopeFactory serviceScopeFactory)
        {
            _categoryName = categoryName;
            _serviceScopeFactory = serviceScopeFactory;
        }

        public IDisposable? BeginScope<TState>(TState state)
        {
            return null;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return logLevel == LogLevel.Error;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            // Uses the same filter as AnalyticsLogger: only errors with an exception, excluding
            // HTTP request and WebSocket failures.
            if (logLevel != LogLevel.Error || exception == null || exception is HttpRequestException || exception is WebSocketException)
            {
                return;
            }

            var message = formatter(state, exception);

            using var analyticsScope = _serviceScopeFactory.CreateScope();
            // GetRequiredService throws when ConfigureAnalytics has not registered the provider.
            // The report task is not awaited.
            analyticsScope.ServiceProvider.GetRequiredService<IAnalyticsClientProvider>().CreateClient(_categoryName)
                .TrackException(exception, new Dictionary<string, string>
                {
                    { "Message", message }
                });
        }
    }
}
