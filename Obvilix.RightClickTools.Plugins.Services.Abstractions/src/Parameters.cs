/*
 * Shared input parameter names for the service name and start mode.
 */
namespace Obvilix.RightClickTools.Plugins.Services.Abstractions
{
    public static class Parameters
    {
        public const string ServiceName = "ServiceName";
        public const string StartMode = "StartMode";
    }
}
