// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.AdminConsole.Actions). Obvilix.Core.ConsoleExtension imports the
// namespace (DeviceLauncherBasePlugin) but uses nothing from it; this internal type only keeps the namespace.
namespace Microsoft.ConfigurationManagement.AdminConsole.Actions
{
    internal static class NamespaceMarker
    {
    }
}
