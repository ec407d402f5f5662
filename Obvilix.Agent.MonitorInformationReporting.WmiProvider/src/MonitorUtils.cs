/*
 * Holds the WMI namespace and class names, registry locations and value names for monitor
 * reporting, plus mutable settings that start at their defaults. ReadDefaultsFromRegistry
 * overwrites VerboseLogging, ActiveMonitorFilter, IncludeDefaultMonitors and SwapSerialNumber from
 * the 32-bit view of HKLM. Code that reads those fields sees the defaults until that method has
 * run. A read error is logged, and the fields keep whatever values were set before the failure.
 */
using Microsoft.Win32;
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System;
using System.IO;
using static Obvilix.Agent.EndpointInsights.WmiUtilities.Logger;
using static Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals;

namespace Obvilix.Agent.MonitorInformationReporting.WmiProvider
{
    public static class MonitorUtils
    {
        public static readonly string NamespaceName = "ObvilixAgent_Monitor";
        /// <summary>
        /// Path.Combine joins with the platform separator, so on Windows this is the root namespace
        /// path, a backslash, then NamespaceName.
        /// </summary>
        public static readonly string NamespacePath = Path.Combine(ObvilixRootNamespacePath, NamespaceName);
        public static readonly string MonitorClassName = "EI_Monitor";
        public static readonly string MonitorResolutionClassName = "EI_Monitor_CRes";
        public static readonly string RegistryName = "Monitor";
        /// <summary>
        /// This is a subkey path relative to HKLM, opened by ReadDefaultsFromRegistry. It sits
        /// under the same EIRegKey that supplies the verbose flag.
        /// </summary>
        public static readonly string RegistryKey = Path.Combine(EIRegKey, RegistryName);
        public static string LicensedCompany = null;
        public static readonly string IncludeDefaultIncludedRegName = "IncludeDefault";
        public static readonly bool IncludedDefaultRegDefault = false;
        /// <summary>
        /// This keeps the default unless the Monitor key exists when ReadDefaultsFromRegistry runs.
        /// </summary>
        public static bool IncludeDefaultMonitors = IncludedDefaultRegDefault;
        public static bool VerboseLogging = false;
        public static readonly string SwapSerialRegName = "SwapSerial";
        public static readonly bool SwapSerialRegDefault = false;
        public static bool SwapSerialNumber = SwapSerialRegDefault;
        public static readonly string ActiveMonitorFilterRegName = "ActiveMonitorFilter";
        public static readonly string ActiveMonitorFilterRegDefault = "ALL";
        public static string ActiveMonitorFilter = ActiveMonitorFilterRegDefault;
        public static readonly string PnpIdXmlFileName = "PNPID.xml";

        public static void ReadDefaultsFromRegistry()
        {
            try
            {
                AddLine("Starting Reading Defaults from Registry", LoggingLevel.Verbose);
                // Registry32 forces the 32-bit view, so a 64-bit process reads the same redirected
                // keys that a 32-bit process would.
                using (RegistryKey baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    if (baseKey != null)
                    {
                        using (RegistryKey key = baseKey.OpenSubKey(EIRegKey))
                        {
                            if (key != null)
                            {
                                // Convert.ToBoolean turns a nonzero DWORD into true and parses
                                // strings such as "True". Any other string throws, which skips the
                                // Monitor key reads below.
                                VerboseLogging = Convert.ToBoolean(key.GetValue(EIVerboseLoggingRegName, EIVerboseLoggingRegDefault));
                            }
                        }

                        // Look for the setup key
                        using (RegistryKey key = baseKey.OpenSubKey(MonitorUtils.RegistryKey))
                        {
                            if (key != null)
                            {
                                // A missing value falls back to "ALL".
                                ActiveMonitorFilter = key.GetValue(MonitorUtils.ActiveMonitorFilterRegName, MonitorUtils.ActiveMonitorFilterRegDefault).ToString();
                                IncludeDefaultMonitors = Convert.ToBoolean(key.GetValue(MonitorUtils.IncludeDefaultIncludedRegName, MonitorUtils.IncludedDefaultRegDefault));
                                SwapSerialNumber = Convert.ToBoolean(key.GetValue(MonitorUtils.SwapSerialRegName, MonitorUtils.SwapSerialRegDefault));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception stops the remaining reads, so later fields keep their earlier
                // values.
                AddLine("Error reading from Registry: " + e.Message, LoggingLevel.Error);
            }
        }
    }
}
