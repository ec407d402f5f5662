/*
 * Holds mutable SiteCode and SmsProvider strings, both starting empty, plus one shared static
 * Instance that internal code reads or sets.
 */
namespace Obvilix.Core.ConsoleExtension.Entry
{
    internal class ConfigMgrConnectionInfo : IConfigMgrConnectionInfo
    {
        public string SiteCode { get; set; } = string.Empty;
        public string SmsProvider { get; set; } = string.Empty;

        public ConfigMgrConnectionInfo() { }
        internal static ConfigMgrConnectionInfo Instance { get; } = new ConfigMgrConnectionInfo();
    }
}
