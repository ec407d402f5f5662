using Microsoft.Win32;

namespace Obvilix.Core.Common.LocalSystem;

/// <summary>
/// A registry key of one hive and view.
/// </summary>
public interface IRegistryKey : IDisposable
{
    int SubKeyCount { get; }

    int ValueCount { get; }

    RegistryView View { get; }

    void Close();

    IRegistryKey CreateSubKey(string subkey, bool writable = true, RegistryOptions options = RegistryOptions.None);

    void DeleteSubKey(string subkey);

    void DeleteSubKey(string subkey, bool throwOnMissingSubKey = true);

    void DeleteSubKeyTree(string subkey, bool throwOnMissingSubKey = true);

    void DeleteValue(string name, bool throwOnMissingValue = true);

    void Flush();

    string[] GetSubKeys();

    object GetValue(string name, object defaultValue = null, RegistryValueOptions options = RegistryValueOptions.None);

    RegistryValueKind GetValueKind(string name);

    string[] GetValueNames();

    IRegistryKey OpenSubKey(string subkey, bool writable = true);

    void SetValue(string name, object value, RegistryValueKind valueKind = RegistryValueKind.Unknown);
}
