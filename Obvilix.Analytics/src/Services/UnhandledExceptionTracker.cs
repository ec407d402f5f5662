/*
 * Logs an exception at error level and then reports it to analytics under the source type
 * "UnhandledExceptionTracker". When the type-based analytics logger is also registered, the
 * LogError call sends its own report first, under the full type name as category.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvilix.Analytics.Services
{
    internal class UnhandledExceptionTracker : IUnhandledExceptionTracker
    {
        private readonly IAnalyticsClient<UnhandledExceptionTracker> _analyticsClient;
        private readonly ILogger<UnhandledExceptionTracker> _logger;

        public UnhandledExceptionTracker(IAnalyticsClient<UnhandledExceptionTracker> analyticsClient, ILogger<UnhandledExceptionTracker> logger)
        {
            _analyticsClient = analyticsClient;
            _logger = logger;
        }

        public async Task TrackException(Exception e, string? message = null)
        {
            _logger.LogError(e, message);
            await _analyticsClient.TrackException(e, null);
        }
    }
}
