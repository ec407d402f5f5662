/*
 * Transport that sends one report per call. Session, source type and application ID are passed in
 * each time, so the transport itself needs no session state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Analytics.Primitives;

namespace Obvilix.Analytics
{
    internal interface IAnalyticsHttpClient
    {
        Task TrackEvent(string name, string? message, Dictionary<string, string>? properties, SessionDto session, string eventSourceType, Guid applicationId);

        Task TrackException(Exception e, Dictionary<string, string>? properties, SessionDto session, string eventSourceType, Guid applicationId);
    }
}
