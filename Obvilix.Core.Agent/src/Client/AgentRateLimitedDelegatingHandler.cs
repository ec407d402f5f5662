/*
 * Routes each outgoing request through a BackOffRateLimiter, one permit per request. When a permit
 * is granted, the request goes on to the inner handler and the limiter is told whether the
 * response succeeded. When it is refused, no request is sent, and a 429 response is built locally,
 * carrying any retry delay the lease reports.
 */
using Microsoft.Extensions.Logging;
using System.Globalization;
using System.Net;
using System.Threading.RateLimiting;
using Obvilix.Core.Common.RateLimiting;

namespace Obvilix.Core.Agent.Client;

public class AgentRateLimitedDelegatingHandler : DelegatingHandler
{
private readonly BackOffRateLimiter _rateLimiter;
private readonly ILogger<AgentRateLimitedDelegatingHandler> _logger;

public AgentRateLimitedDelegatingHandler(BackOffRateLimiter limiter, ILogger<AgentRateLimitedDelegatingHandler> logger)
{
_rateLimiter = limiter;
_logger = logger;
}

protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
{
    using RateLimitLease lease = await _rateLimiter.AcquireAsync(permitCount: 1, cancellationToken);
    if (lease.IsAcquired)
    {
        var response = await base.SendAsync(request, cancellationToken);
        // Feeding the success flag back lets the limiter adjust how it grants later permits.
        _rateLimiter.TrackResponse(response.IsSuccessStatusCode);
        return response;
    }

    _logger.LogDebug("Unable to acquire a lease due to too many requests");
    var message = new HttpResponseMessage((HttpStatusCode)429); // TooManyRequests: not in net48's enum

    if (lease.TryGetMetadata(MetadataName.RetryAfter, out TimeSpan retryAfter))
    {
        message.Headers.Add(
            "Retry-After",
            ((int)retryAfter.TotalSeconds).ToString(NumberFormatInfo.InvariantInfo));
    }

    return message;
}
}
