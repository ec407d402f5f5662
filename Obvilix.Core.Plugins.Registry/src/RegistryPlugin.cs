using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Registry.Abstractions;

namespace Obvilix.Core.Plugins.Registry;

/// <summary>
///     The plugin library for the Registry plugin
/// </summary>
/// <remarks>The provides the functionality required by the Registry plugin</remarks>
public class RegistryPlugin : IRegistryPlugin
{
    /// <summary>
    ///     The local logger
    /// </summary>
    private readonly ILogger<RegistryPlugin> _logger;

    /// <summary>
    ///     The registry session provider
    /// </summary>
    private readonly IRegistrySessionProvider _registrySessionProvider;

    /// <summary>
    ///     Default constructor
    /// </summary>
    /// <param name="logger">The logging interface</param>
    /// <param name="registrySessionProvider">The registry session provider</param>
    public RegistryPlugin(ILogger<RegistryPlugin> logger, IRegistrySessionProvider registrySessionProvider)
    {
        _logger = logger;
        _registrySessionProvider = registrySessionProvider;
    }


    /// <summary>
    ///     Deletes the specified value from the registry key.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The subkey name. Must not be <see langword="null" />.</param>
    /// <param name="valueName">The name of the value to delete.</param>
    /// <param name="hive">The base key to access</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    public async Task DeleteValue(string computerName, string subKey, string valueName,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine)
    {
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find base key {baseKey}");
        using var key = baseKey.OpenSubKey(subKey, true);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        key.DeleteValue(valueName, false);
    }


    /// <summary>
    ///     Deletes the specified subkey from the registry key.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="keyToDelete">The subkey name. Must not be <see langword="null" />.</param>
    /// <param name="hive">The base key to access</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    public async Task DeleteSubkey(string computerName, string subKey, string keyToDelete,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine)
    {
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find base key {baseKey}");
        using var key = baseKey.OpenSubKey(subKey, true);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        key.DeleteSubKeyTree(keyToDelete, false);
    }

    /// <summary>
    ///     Creates the subkey.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="newKey">The new subkey name. Must not be <see langword="null" />.</param>
    /// <param name="hive">The base key to access</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    public async Task CreateSubkey(string computerName, string subKey, string newKey,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine)
    {
        _logger.LogDebug($"CreateSubkey() - Computer name = {computerName}");
        _logger.LogDebug($"CreateSubkey() - Hive = {hive.ToString()}");
        _logger.LogDebug($"CreateSubkey() - Subkey = {subKey}");
        _logger.LogDebug($"CreateSubkey() - New Key = {newKey}");
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find base key {baseKey}");
        using var key = baseKey.OpenSubKey(subKey, true);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        using var _ = key.CreateSubKey(newKey);
    }

    /// <summary>
    ///     Sets the value.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="valueName">The valueName of the value to store.</param>
    /// <param name="value">The data to be stored.</param>
    /// <param name="hive">The base key to access</param>
    /// <param name="valueType">One of the <see cref="ObvilixRegistryValueKind" /> values that specifies the data type to use.</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    public async Task SetValue(string computerName, string subKey, string valueName, object value,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine,
        ObvilixRegistryValueKind valueType = ObvilixRegistryValueKind.String)
    {
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find registry hive {hive.ToString()}");
        using var key = baseKey.OpenSubKey(subKey, true);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        key.SetValue(valueName, value, valueType);
    }

    /// <summary>
    ///     Retrieves the specified value.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="valueName">The valueName of the value to retrieve.</param>
    /// <param name="hive">The base key to access</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    /// <returns>
    ///     <see cref="RegistryValue" />
    /// </returns>
    public async Task<RegistryValue> GetValue(string computerName, string subKey, string valueName,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine)
    {
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find registry hive {hive.ToString()}");
        using var key = baseKey.OpenSubKey(subKey);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        return new RegistryValue(key.GetValue(valueName), key.GetValueKind(valueName));
    }


    /// <summary>
    ///     Renames the specified value.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="oldName">The old name of the value.</param>
    /// <param name="newName">The new name of the value.</param>
    /// <param name="hive">The base key to access</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    public async Task RenameValue(string computerName, string subKey, string oldName, string newName,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine)
    {
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find base key {baseKey}");
        using var key = baseKey.OpenSubKey(subKey, true);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        var value = key.GetValue(oldName, null, ObvilixRegistryValueOptions.DoNotExpandEnvironmentNames);
        var valueKind = key.GetValueKind(oldName);
        key.SetValue(newName, value, valueKind);
        key.DeleteValue(oldName);
    }

    /// <summary>
    ///     Adds an entry to the access control list for the current key.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="userName">The user account to assign the permission to</param>
    /// <param name="hive">The base key to access</param>
    /// <param name="permission">A <see cref="ObvilixRegistryRights" /> that specifies the permission level.</param>
    /// <param name="inheritanceFlags">
    ///     A <see cref="ObvilixInheritanceFlags" /> object that specifies child registry objects
    ///     should inherit this object’s permissions.
    /// </param>
    /// <param name="propagationFlags">
    ///     A <see cref="ObvilixPropagationFlags" /> object that specifies how inheritance flags are
    ///     propagated
    /// </param>
    /// <param name="accessControlType">A <see cref="ObvilixAccessControlType" /> object that specifies an allow or a deny rule.</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    public async Task AddPermission(string computerName, string subKey, string userName,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine,
        ObvilixRegistryRights permission = ObvilixRegistryRights.ReadKey,
        ObvilixInheritanceFlags inheritanceFlags = ObvilixInheritanceFlags.None,
        ObvilixPropagationFlags propagationFlags = ObvilixPropagationFlags.None,
        ObvilixAccessControlType accessControlType = ObvilixAccessControlType.Allow)
    {
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find base key {baseKey}");
        using var key = baseKey.OpenSubKey(subKey, true);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        key.AddAccessRule(userName, permission, inheritanceFlags, propagationFlags, accessControlType);
    }

    /// <summary>
    ///     Removes the permission.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="userName">The user account to assign the permission to</param>
    /// <param name="hive">The base key to access</param>
    /// <param name="permission">A <see cref="ObvilixRegistryRights" /> that specifies the permission level.</param>
    /// <param name="allow">A <see cref="ObvilixAccessControlType" /> object that specifies an allow or a deny rule.</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    public async Task RemovePermission(string computerName, string subKey, string userName,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine,
        ObvilixRegistryRights permission = ObvilixRegistryRights.ReadKey,
        ObvilixAccessControlType allow = ObvilixAccessControlType.Allow)
    {
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find base key {baseKey}");
        using var key = baseKey.OpenSubKey(subKey, true);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        key.RemoveAccessRule(userName, permission, allow);
    }

    /// <summary>
    ///     Sets the owner.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="userName">The user account to assign the permission to</param>
    /// <param name="hive">The base key to access</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    public async Task SetOwner(string computerName, string subKey, string userName,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine)
    {
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find base key {baseKey}");
        using var key = baseKey.OpenSubKey(subKey, true);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        key.SetOwner(userName);
    }

    /// <summary>
    ///     Retrieves an array of strings that contain all the value names associated with this key.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="hive">The base key to access</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    /// <returns>An array of strings that contains the value names for this key; otherwise, an empty array.</returns>
    public async Task<IEnumerable<string>> ListValues(string computerName, string subKey,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine)
    {
        _logger.LogDebug($"ListValues() - Computer name = {computerName}");
        _logger.LogDebug($"ListValues() - Hive = {hive.ToString()}");
        _logger.LogDebug($"ListValues() - Subkey = {subKey}");
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find base key {baseKey}");
        using var key = baseKey.OpenSubKey(subKey);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        return key.GetValueNames();
    }

    /// <summary>
    ///     Retrieves an array of strings that contain all the subkey names associated with this key.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <param name="subKey">The key to open. Must not be <see langword="null" />.</param>
    /// <param name="hive">The base key to access</param>
    /// <exception cref="KeyNotFoundException">Could not find registry key {subKey}</exception>
    /// <returns>An array of strings that contains the value names for this key; otherwise, an empty array.</returns>
    public async Task<IEnumerable<string>> ListSubKeys(string computerName, string subKey,
        ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine)
    {
        _logger.LogDebug($"ListSubKeys() - Computer name = {computerName}");
        _logger.LogDebug($"ListSubKeys() - Hive = {hive.ToString()}");
        _logger.LogDebug($"ListSubKeys() - subKey = {subKey}");
        using var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(hive);
        if (baseKey == null) throw new KeyNotFoundException($"Could not find registry hive {hive.ToString()}");
        using var key = baseKey.OpenSubKey(subKey);
        if (key == null) throw new KeyNotFoundException($"Could not find registry key {subKey}");
        return key.GetSubKeyNames();
    }

    /// <summary>
    ///     Lists the hives.
    /// </summary>
    /// <param name="computerName">
    ///     Specifies the name of the computer on which the registry key resides. If <see langword="null" />
    ///     or an empty string (“”) is specified, the local computer is used.
    /// </param>
    /// <returns>An IEnumerable of name-value pairs. </returns>
    public async Task<IEnumerable<RegHive>> ListHives(string computerName)
    {
        var keys = new List<RegHive>();
        keys.Add(new RegHive
        {
            Title = "HKEY_LOCAL_MACHINE",
            SubText = "The local machine hive",
            Hive = "HKEY_LOCAL_MACHINE",
            Target = computerName,
            Success = true
        });
        keys.Add(new RegHive
        {
            Title = "HKEY_USERS",
            SubText = "The users hive",
            Hive = "HKEY_USERS",
            Target = computerName,
            Success = true
        });
        return keys;
    }
}
