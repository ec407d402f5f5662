/*
 * Returns the fixed registry location for console extension settings: the hive, the 32-bit view,
 * the key path, and the names of the server address and log level values.
 */
using Microsoft.Win32;

namespace Obvilix.Core.ConsoleExtension
{
    public static class ObvilixConsoleExtensionRegistry
    {
        public static RegistryHive GetHive()
        {
            return RegistryHive.LocalMachine;
        }
     
        public static RegistryView GetView()
        {
            // On 64-bit Windows this view reads SOFTWARE keys from the WOW6432Node branch.
            return RegistryView.Registry32;
        }
     
        public static string GetKey()
        {
            return @"SOFTWARE\Obvilix Software\Obvilix Console Extension";
        }
     
        public static string GetValue()
        {
            return "ServerUri";
        }
     
        public static string GetLogValue()
        {
            return "LogLevel";
        }
    }
}
