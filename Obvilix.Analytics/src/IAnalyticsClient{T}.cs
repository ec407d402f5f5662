/*
 * Client whose type argument only selects the event source name; T appears in no member, which
 * permits covariance.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Analytics
{
    public interface IAnalyticsClient<out T>
    {
        Task TrackEvent(string name, string? message, Dictionary<string, string>? properties);

        Task TrackException(Exception e, Dictionary<string, string>? properties);
    }
}
