/*
 * Reporting contract implemented by the static, provider-created, settings-gated and per-type
 * analytics clients.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Analytics
{
    public interface IAnalyticsClient
    {
        Task TrackEvent(string name, string? message, Dictionary<string, string>? properties);

        Task TrackException(System.Exception e, Dictionary<string, string>? properties);
    }
}
