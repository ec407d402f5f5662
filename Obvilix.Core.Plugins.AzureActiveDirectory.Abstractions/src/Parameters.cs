/*
 * Input names that InputParameter attributes use to bind plugin action arguments; each value
 * equals its constant's name.
 */
namespace Obvilix.Core.Plugins.AzureActiveDirectory.Abstractions
{
    public static class Parameters
    {
        public const string ClientId = "ClientId";
        public const string TenantId = "TenantId";
        public const string ClientSecret = "ClientSecret";
        public const string DeviceId = "DeviceId";
    }
}
