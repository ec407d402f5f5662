/*
 * Empty subclass adding a type parameter to the limiter settings.
 */
namespace Obvilix.Core.Common.RateLimiting;

public class BackOffRateLimiterOptions<T> : BackOffRateLimiterOptions
{
}
