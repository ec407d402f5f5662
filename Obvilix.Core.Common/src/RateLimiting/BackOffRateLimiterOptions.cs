/*
 * Settings for the back-off limiter, which validates them and copies them at construction.
 */
using System.Text.Json;

namespace Obvilix.Core.Common.RateLimiting;

public class BackOffRateLimiterOptions
{
    public TimeSpan[] ReplenishmentPeriods { get; set; } = [];
    public int PermitsPerPeriod { get; set; }
    public bool AutoReplenishment { get; set; } = true;
    public int PermitLimit { get; set; }
    public int QueueLimit { get; set; }
    public int FailedResponsesBeforeBackoff { get; set; }
    public bool AddRandomOffset { get; set; }
    public double RandomOffset { get; set; }

    /// <summary>
    /// Serializes all properties as JSON, which the limiter logs at debug level.
    /// </summary>
    public override string ToString()
    {
        return JsonSerializer.Serialize(this);
    }
}
