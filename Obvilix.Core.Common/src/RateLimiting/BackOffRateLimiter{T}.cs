/*
 * Subclass that adds a type parameter and passes typed options unchanged to the base limiter.
 */
using Microsoft.Extensions.Logging;

namespace Obvilix.Core.Common.RateLimiting;

public class BackOffRateLimiter<T> : BackOffRateLimiter
{
    public BackOffRateLimiter(
        BackOffRateLimiterOptions<T> options,
        ILogger<BackOffRateLimiter> logger
    )
        : base(options, logger)
    {
    }
}
