using System;
using Microsoft.Win32;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// /Wrapper for Microsoft.Win32.Registry
    /// </summary>
    public interface IRegistry
    {
        /// <summary>
        /// Tries to delete a registry sub key.
        /// </summary>
        /// <param name="registryHive">The registry hive.</param>
        /// <param name="registryKey">The registry key.</param>
        /// <returns>True if successful, otherwise false</returns>
        bool TryDeleteKey(RegistryHive registryHive, string registryKey);

        /// <summary>
        /// Tries to read the value from a registry value.
        /// </summary>
        /// <param name="registryHive">The registry hive.</param>
        /// <param name="registryKey">The registry key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="value">The value.</param>
        /// <returns>String representing the value in the registry. If an error occours, empty</returns>
        bool TryReadValue(RegistryHive registryHive, string registryKey, string valueName, out string value);

        /// <summary>
        /// Try to write to a registry key
        /// </summary>
        /// <param name="registryHive">The registry hive.</param>
        /// <param name="registryKey">The registry key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="value">The value.</param>
        /// <returns>True if successful, otherwise false</returns>
        bool TryWriteValue(RegistryHive registryHive, string registryKey, string valueName, string value);
    }

    public interface IRegistryKey : IDisposable
    {
        void Close();

        IRegistryKey OpenSubKey(string key,
            bool writable);

        object GetValue(string valueName);

        void SetValue(string name,
            object value);

        IRegistryKey CreateSubKey(string key, bool writable);

        void DeleteSubKeyTree(string key,
            bool throwOnMissingSubKey);
    }

    public interface IRegistryKeyProvider
    {
        IRegistryKey OpenBaseKey(
            Microsoft.Win32.RegistryHive hKey, Microsoft.Win32.RegistryView view);
    }
}
