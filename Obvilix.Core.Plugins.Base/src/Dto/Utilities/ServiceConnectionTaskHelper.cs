/*
 * Builds task names, e.g. type SMTP with ID 7 gives "SMTPDiscoverySyncForServiceConnectionID7".
 */
namespace Obvilix.Core.Plugins.Base.Dto.Utilities
{
    public static class ServiceConnectionTaskHelper
    {
        public static string GetScheduledTaskName(ServiceConnectionType type, int serviceConnectionId)
        {
            return $"{type}DiscoverySyncForServiceConnectionID{serviceConnectionId}";
        }
    }
}
