/*
 * Kinds of analytics event; AnalyticsEvent.Type picks Exception whenever an exception is set.
 */
namespace Obvilix.Analytics
{
    public enum AnalyticsEventType
    {
        Information,
        Exception
    }
}
