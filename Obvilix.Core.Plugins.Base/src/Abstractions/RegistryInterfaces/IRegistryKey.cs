using System;
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;

/// <summary>
/// A registry key: its values, subkeys and access rules.
/// </summary>
public interface IRegistryKey : IDisposable
{
    string Name { get; }

    void AddAccessRule(string userName, ObvilixRegistryRights permission, ObvilixInheritanceFlags inheritanceFlags, ObvilixPropagationFlags propagationFlags, ObvilixAccessControlType accessControlType);

    void RemoveAccessRule(string userName, ObvilixRegistryRights permission, ObvilixAccessControlType allow);

    void SetOwner(string userName);

    IRegistryKey CreateSubKey(string name);

    void DeleteSubKey(string subKey, bool throwOnMissingSubKey);

    void DeleteSubKeyTree(string subkey, bool throwOnMissingSubKey);

    void DeleteValue(string name, bool throwOnMissingValue);

    void DeleteValue(string name);

    IEnumerable<string> GetSubKeyNames();

    object GetValue(string name);

    object GetValue(string name, object defaultValue);

    object GetValue(string name, object defaultValue, ObvilixRegistryValueOptions options);

    ObvilixRegistryValueKind GetValueKind(string name);

    IEnumerable<string> GetValueNames();

    IRegistryKey OpenSubKey(string name);

    IRegistryKey OpenSubKey(string name, bool forWriting);

    void SetValue(string name, object value);

    void SetValue(string name, object value, ObvilixRegistryValueKind kind);
}
