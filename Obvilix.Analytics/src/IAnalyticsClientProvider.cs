/*
 * Makes analytics clients that report under a named event source type.
 */
namespace Obvilix.Analytics
{
    public interface IAnalyticsClientProvider
    {
        IAnalyticsClient CreateClient(string eventSourceType);
    }
}
