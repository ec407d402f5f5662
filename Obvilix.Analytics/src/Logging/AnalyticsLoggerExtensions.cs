/*
 * Adds either analytics logger provider to logging. TryAddEnumerable skips a provider type that is
 * already registered, but the two methods register different types, so both can be active at once.
 * AddAnalyticsLogger relies on AnalyticsClient.Configure, and AddTypeBasedAnalyticsLogger relies
 * on ConfigureAnalytics.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;

namespace Obvilix.Analytics.Logging
{
    public static class AnalyticsLoggerExtensions
    {
        public static ILoggingBuilder AddAnalyticsLogger(
            this ILoggingBuilder builder)
        {
            builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<ILoggerProvider, AnalyticsLoggerProvider>());

            return builder;
        }

        public static ILoggingBuilder AddTypeBasedAnalyticsLogger(
            this ILoggingBuilder builder)
        {
            builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<ILoggerProvider, TypeBasedAnalyticsLoggerProvider>());

            return builder;
        }
    }
}
