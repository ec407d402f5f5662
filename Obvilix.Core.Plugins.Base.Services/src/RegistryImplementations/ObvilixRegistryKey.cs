/*
 * Adapts a Microsoft.Win32.RegistryKey to IRegistryKey by forwarding each call to the wrapped key.
 * Obvilix enum arguments and results are converted by plain casts, which keep the numeric value,
 * so each Obvilix enum member must carry the same value as its platform counterpart. Subkey
 * methods wrap the returned platform key in a new adapter. The access-rule and owner methods read
 * the key's security descriptor, change it in memory and write it back.
 */
namespace Obvilix.Core.Plugins.Base.Services.RegistryImplementations;

using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Runtime.Versioning;

using Abstractions.RegistryInterfaces;
using RegistryAccessRule = System.Security.AccessControl.RegistryAccessRule;

internal class ObvilixRegistryKey : IRegistryKey
{
    private readonly Microsoft.Win32.RegistryKey _key;

    public ObvilixRegistryKey(Microsoft.Win32.RegistryKey? key)
    {
        _key = key;
    }

    public string Name => _key.Name;

    /// <summary>
    /// The rule is added to an in-memory copy of the descriptor, so the key's permissions change
    /// only when SetAccessControl writes that copy back.
    /// </summary>
    public void AddAccessRule(string userName, ObvilixRegistryRights permission, ObvilixInheritanceFlags inheritanceFlags, ObvilixPropagationFlags propagationFlags, ObvilixAccessControlType accessControlType)
    {
        RegistrySecurity registrySecurity = _key.GetAccessControl();
        registrySecurity.AddAccessRule(new RegistryAccessRule(userName, (RegistryRights)permission, (InheritanceFlags)inheritanceFlags, (PropagationFlags)propagationFlags, (AccessControlType)accessControlType));
        _key.SetAccessControl(registrySecurity);
    }

    public IRegistryKey CreateSubKey(string name)
    {
        return new ObvilixRegistryKey(_key.CreateSubKey(name));
    }

    /// <summary>
    /// Unlike DeleteSubKeyTree, the platform DeleteSubKey refuses a subkey that still has child
    /// subkeys of its own.
    /// </summary>
    public void DeleteSubKey(string subKey, bool throwOnMissingSubKey)
    {
        _key.DeleteSubKey(subKey, throwOnMissingSubKey);
    }

    public void DeleteSubKeyTree(string subkey, bool throwOnMissingSubKey)
    {
        _key.DeleteSubKeyTree(subkey, throwOnMissingSubKey);
    }

    public void DeleteValue(string name, bool throwOnMissingValue)
    {
        _key.DeleteValue(name, throwOnMissingValue);
    }

    public void DeleteValue(string name)
    {
        _key.DeleteValue(name);
    }

    /// <summary>
    /// Each adapter returned by CreateSubKey or OpenSubKey wraps its own platform key, so each one
    /// needs its own Dispose call.
    /// </summary>
    public void Dispose()
    {
        _key.Dispose();
    }

    public IEnumerable<string> GetSubKeyNames()
    {
        return _key.GetSubKeyNames();
    }

    public object? GetValue(string name)
    {
        return _key.GetValue(name);
    }

    public object? GetValue(string name, object defaultValue)
    {
        return _key.GetValue(name, defaultValue);
    }

    public object? GetValue(string name, object defaultValue, ObvilixRegistryValueOptions options)
    {
        return _key.GetValue(name, defaultValue, (Microsoft.Win32.RegistryValueOptions)options);
    }

    public ObvilixRegistryValueKind GetValueKind(string name)
    {
        return (ObvilixRegistryValueKind)_key.GetValueKind(name);
    }

    public IEnumerable<string> GetValueNames()
    {
        return _key.GetValueNames();
    }

    /// <summary>
    /// This overload opens the subkey read-only, and a missing subkey yields null rather than an
    /// adapter.
    /// </summary>
    public IRegistryKey? OpenSubKey(string name)
    {
        Microsoft.Win32.RegistryKey? key = _key.OpenSubKey(name);
        if (key is null)
        {
            return null;
        }

        return new ObvilixRegistryKey(key);
    }

    public IRegistryKey? OpenSubKey(string name, bool forWriting)
    {
        Microsoft.Win32.RegistryKey? key = _key.OpenSubKey(name, forWriting);
        if (key is null)
        {
            return null;
        }

        return new ObvilixRegistryKey(key);
    }

    /// <summary>
    /// RemoveAccessRuleAll drops every rule for this user that has the same allow or deny type,
    /// whatever rights those rules grant, so the rights argument does not narrow what is removed.
    /// </summary>
    public void RemoveAccessRule(string userName, ObvilixRegistryRights permission, ObvilixAccessControlType allow)
    {
        RegistrySecurity registrySecurity = _key.GetAccessControl();
        RegistryAccessRule registryAccessRule = new RegistryAccessRule(userName, (RegistryRights)permission, (AccessControlType)allow);
        registrySecurity.RemoveAccessRuleAll(registryAccessRule);
        _key.SetAccessControl(registrySecurity);
    }

    public void SetOwner(string userName)
    {
        // The account name is translated to a SID, so a name that maps to no account makes the
        // call throw before anything is written back.
        RegistrySecurity registrySecurity = _key.GetAccessControl();

        //Convert username with domain into a SID
        registrySecurity.SetOwner(new NTAccount(userName));
        _key.SetAccessControl(registrySecurity);
    }

    public void SetValue(string name, object value)
    {
        _key.SetValue(name, value);
    }

    public void SetValue(string name, object value, ObvilixRegistryValueKind kind)
    {
        _key.SetValue(name, value, (Microsoft.Win32.RegistryValueKind)kind);
    }
}
