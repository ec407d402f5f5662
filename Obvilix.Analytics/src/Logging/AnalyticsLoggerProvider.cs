/*
 * Hands out one AnalyticsLogger per category, matched ignoring case, so "App.Data" and "app.data"
 * share the logger created for whichever spelling came first.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace Obvilix.Analytics.Logging
{
    [ProviderAlias("Analytics")]
    public sealed class AnalyticsLoggerProvider : ILoggerProvider
    {
        private readonly ConcurrentDictionary<string, AnalyticsLogger> _loggers =
            new ConcurrentDictionary<string, AnalyticsLogger>(StringComparer.OrdinalIgnoreCase);

        public ILogger CreateLogger(string categoryName) =>
            _loggers.GetOrAdd(categoryName, name => new AnalyticsLogger(name));

        /// <summary>
        /// Only empties the cache; loggers already handed out keep reporting through Current.
        /// </summary>
        public void Dispose() => _loggers.Clear();
    }
}
