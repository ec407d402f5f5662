/*
 * Name of the boolean setting that IRegistryPlugin declares with default "false".
 */
namespace Obvilix.Core.Plugins.Registry.Abstractions
{
    public static class Settings
    {
        public const string EnableRemoteRegistry = nameof(EnableRemoteRegistry);
    }
}
