/*
 * Names the application-wide setting keys and builds their default values. GetGlobalSettings
 * returns a new list of new objects on every call, so changing a returned entry does not affect
 * later calls; each entry has Global scope, a type, and Plugin left null.
 */
using Obvilix.Core.Plugins.Base.Models;
using System;
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Settings
{
    public static class GlobalSettings
    {
        /// <summary>
        /// The string value, not the identifier, is the key stored and looked up; some differ in
        /// casing, e.g. UseFqdn is "UseFQDN" and DnsReverseLookup is "DNSReverseLookup", so
        /// renaming an identifier keeps the key but editing a value changes it.
        /// </summary>
        public const string PingComputerBeforeRunningTools = "PingComputerBeforeRunningTools";
        public const string UseFqdn = "UseFQDN";
        public const string DnsReverseLookup = "DNSReverseLookup";
        public const string UseIpInsteadOfComputerName = "UseIPInsteadOfComputerName";
        public const string VerifyComputerNameViaWmi = "VerifyComputerNameViaWMI";
        public const string DisplayLicensePromptsToUsers = "DisplayLicensePromptsToUsers";
        public const string DisplayUpdatePromptsToUsers = "DisplayUpdatePromptsToUsers";
        public const string DisplayBugfixUpdatePromptsToUsers = "DisplayBugfixUpdatePromptsToUsers";
        public const string ProvideAnalyticsDataToObvilix = "ProvideAnalyticsDataToObvilix";
        public const string MaxAuditLogAge = "MaxAuditLogAge";
        public const string MaxSnapshotAge = "MaxSnapshotAge";
        public const string MaxInactiveAgentAge = "MaxInactiveAgentAge";

        /// <summary>
        /// Setting here resolves to Obvilix.Core.Plugins.Base.Settings.Setting, not Models.Setting,
        /// because C# searches the enclosing namespace before the file's using directives.
        /// </summary>
        public static IEnumerable<Setting> GetGlobalSettings()
        {
            List<Setting> list = new List<Setting>();

            // Boolean defaults are written as lower-case "true" or "false", which matches
            // IReadOnlyPluginSettingProviderExtensions lower-casing the stored text before
            // comparing.
            list.Add(new Setting
            {
                Name = PingComputerBeforeRunningTools,
                Value = "true",
                Scope = SettingScope.Global,
                Type = SettingType.Boolean,
            });

            list.Add(new Setting
            {
                Name = UseFqdn,
                Value = "true",
                Scope = SettingScope.Global,
                Type = SettingType.Boolean,
            });

            list.Add(new Setting
            {
                Name = DnsReverseLookup,
                Value = "false",
                Scope = SettingScope.Global,
                Type = SettingType.Boolean,
            });

            list.Add(new Setting
            {
                Name = UseIpInsteadOfComputerName,
                Value = "false",
                Scope = SettingScope.Global,
                Type = SettingType.Boolean,
            });

            list.Add(new Setting
            {
                Name = VerifyComputerNameViaWmi,
                Value = "false",
                Scope = SettingScope.Global,
                Type = SettingType.Boolean,
            });

            /* Obvilix Licensing Settings */
            list.Add(new Setting
            {
                Name = DisplayLicensePromptsToUsers,
                Value = "false",
                Scope = SettingScope.Global,
                Type = SettingType.Boolean,
            });

            list.Add(new Setting
            {
                Name = DisplayUpdatePromptsToUsers,
                Value = "true",
                Scope = SettingScope.Global,
                Type = SettingType.Boolean,
            });

            list.Add(new Setting
            {
                Name = DisplayBugfixUpdatePromptsToUsers,
                Value = "false",
                Scope = SettingScope.Global,
                Type = SettingType.Boolean,
            });

            list.Add(new Setting
            {
                Name = ProvideAnalyticsDataToObvilix,
                Value = "true",
                Scope = SettingScope.Global,
                Type = SettingType.Boolean,
            });

            // TimeSpan.ToString() uses the invariant constant format, so 30 days is stored as
            // "30.00:00:00" and parses back with TimeSpan.Parse.
            list.Add(new Setting
            {
                Name = MaxAuditLogAge,
                Value = TimeSpan.FromDays(30).ToString(),
                Scope = SettingScope.Global,
                Type = SettingType.TimeSpan,
            });

            // 90 days gives "90.00:00:00"; MaxInactiveAgentAge below uses the same default.
            list.Add(new Setting
            {
                Name = MaxSnapshotAge,
                Value = TimeSpan.FromDays(90).ToString(),
                Scope = SettingScope.Global,
                Type = SettingType.TimeSpan,
            });

            list.Add(new Setting
            {
                Name = MaxInactiveAgentAge,
                Value = TimeSpan.FromDays(90).ToString(),
                Scope = SettingScope.Global,
                Type = SettingType.TimeSpan,
            });

            // Twelve entries in all: nine Boolean and three TimeSpan.
            return list;
        }
    }
}
