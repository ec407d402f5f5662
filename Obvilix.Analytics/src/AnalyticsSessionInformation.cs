/*
 * Holds the application ID and session shared by every analytics client. ConfigureAnalytics
 * registers one instance as a singleton, so changing either property affects all later reports.
 */
using System;
using Obvilix.Analytics.Primitives;

namespace Obvilix.Analytics
{
    internal class AnalyticsSessionInformation
    {
        public AnalyticsSessionInformation(Guid applicationId, SessionDto session)
        {
            ApplicationId = applicationId;
            Session = session;
        }

        public Guid ApplicationId { get; set; }
        public SessionDto Session { get; set; }
    }
}
