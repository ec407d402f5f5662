/*
 * Forwards error-level log entries that carry an exception to the static AnalyticsClient.Current,
 * adding the logger's category and the formatted message as properties.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.WebSockets;
using Microsoft.Extensions.Logging;

namespace Obvilix.Analytics.Logging
{
    public sealed class AnalyticsLogger : ILogger
    {
        private string? _categoryName;

        public AnalyticsLogger(string? categoryName)
        {
            _categoryName = categoryName;
        }

        public IDisposable? BeginScope<TState>(TState state)
        {
            return null;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            if (logLevel == LogLevel.Error)
            {
                return true;
            }

            return false;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            // Drops warnings, critical entries, errors without an exception, and HTTP request or
            // WebSocket failures. The level is checked again here because Log can be called
            // without IsEnabled.
            if (logLevel != LogLevel.Error || exception == null || exception is HttpRequestException || exception is WebSocketException)
            {
                return;
            }

            var message = formatter(state, exception);
            // Nothing is sent before Configure has set Current. The task is not awaited, so Log
            // returns before the post completes.
            AnalyticsClient.Current?.TrackException(exception, new Dictionary<string, string> { { "CategoryName", _categoryName }, { "Message", message } });
        }
    }
}
