/*
 * Reads a server address string from the 32-bit view of the local machine registry, using a key
 * path and value name supplied by ObvilixConsoleExtensionRegistry. It falls back to an empty
 * string when the key is missing or any registry call throws.
 */
using Microsoft.Win32;

using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.ConsoleExtension.Entry
{
    internal class RegistryUrlProvider : IObvilixServerUrlProvider
    {
        // Returns empty string when url cannot be found
        public string GetServerUri()
        {
            try
            {
                // Registry32 forces the 32-bit view, so on 64-bit Windows the lookup goes to the
                // WOW6432Node branch whatever the bitness of the process.
                using var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                using var obvilixKey = hklm.OpenSubKey(ObvilixConsoleExtensionRegistry.GetKey());
                if (obvilixKey == null)
                {
                    return "";
                }
                // The empty-string default covers a key that exists without the named value.
                return obvilixKey.GetValue(ObvilixConsoleExtensionRegistry.GetValue(), "") as string;
            }
            catch
            {
                return "";
            }
        }
    }
}
