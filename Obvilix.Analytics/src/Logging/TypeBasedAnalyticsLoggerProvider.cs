/*
 * Hands out one TypeBasedAnalyticsLogger per category, matched ignoring case, and gives each the
 * root scope factory so it can resolve analytics services per log call. It shares the "Analytics"
 * alias with AnalyticsLoggerProvider, so settings under that alias apply to both.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Obvilix.Analytics.Logging
{
    [ProviderAlias("Analytics")]
    internal sealed class TypeBasedAnalyticsLoggerProvider : ILoggerProvider
    {
        IServiceScopeFactory _serviceScopeFactory;

        public TypeBasedAnalyticsLoggerProvider(IServiceScopeFactory serviceScopeFactory)
        {
            _serviceScopeFactory = serviceScopeFactory;
        }

        private readonly ConcurrentDictionary<string, TypeBasedAnalyticsLogger> _loggers =
            new ConcurrentDictionary<string, TypeBasedAnalyticsLogger>(StringComparer.OrdinalIgnoreCase);

        public ILogger CreateLogger(string categoryName) =>
            _loggers.GetOrAdd(categoryName, name => new TypeBasedAnalyticsLogger(name, _serviceScopeFactory));

        public void Dispose() => _loggers.Clear();
    }
}
