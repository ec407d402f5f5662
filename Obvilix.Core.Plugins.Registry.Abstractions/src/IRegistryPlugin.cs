/*
 * Declares the registry plugin's contract as twelve asynchronous device actions. Each action
 * carries a name from Actions, the Light license type and InputParameter names for its arguments.
 * Every action takes the target computer name first, under the literal input name "ComputerName".
 * All but ListHives then take a subkey path and a hive that defaults to LocalMachine. The
 * interface-level Setting declares EnableRemoteRegistry as a boolean whose default is "false".
 * Results come back as a RegistryValue, as string sequences or as RegHive entries.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.Core.Plugins.Registry.Abstractions
{
    [Plugin("Registry")]
    [Setting(Name = Settings.EnableRemoteRegistry, Type = SettingType.Bool, DefaultValue = "false")]
    public interface IRegistryPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Takes the value name as a required input; only hive is optional.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.DeleteValue)]
        Task DeleteValue(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter(Parameters.ValueName)]
            string valueName,
            [InputParameter(Parameters.Hive)]
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine);

        /// <summary>
        /// Both subKey and KeyToDelete are required strings, and the second is bound to the
        /// Parameters.KeyToDelete input name; only hive is optional.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.DeleteSubkey)]
        Task DeleteSubkey(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter(Parameters.KeyToDelete)]
            string KeyToDelete,
            [InputParameter(Parameters.Hive)]
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine);

        /// <summary>
        /// Registered under the action name "CreateSubKey" from Actions, which differs in casing
        /// from this method's name; newKey is bound to the NewKey input.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.CreateSubkey)]
        Task CreateSubkey(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter(Parameters.NewKey)]
            string newKey,
            [InputParameter(Parameters.Hive)] 
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine);

        /// <summary>
        /// The only action that returns a single value. The RegistryValue pairs the data with its
        /// ObvilixRegistryValueKind, so the kind travels with the data.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.GetValue)]
        Task<RegistryValue> GetValue(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter(Parameters.ValueName)]
            string valueName,
            [InputParameter(Parameters.Hive)]
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine);

        /// <summary>
        /// value is an untyped object paired with valueType, which defaults to String. Because
        /// valueType comes after hive, a caller passing positional arguments must also pass hive to
        /// set a non-string kind.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.SetValue)]
        Task SetValue(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter(Parameters.ValueName)]
            string valueName,
            [InputParameter(Parameters.Value)]
            object value,
            [InputParameter(Parameters.Hive)]
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine,
            [InputParameter(Parameters.ValueType)]
            ObvilixRegistryValueKind valueType = ObvilixRegistryValueKind.String);

        /// <summary>
        /// The old and new value names use the literal input names "OldName" and "NewName" rather
        /// than Parameters constants.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.RenameValue)]
        Task RenameValue(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter("OldName")]
            string oldName,
            [InputParameter("NewName")]
            string newName,
            [InputParameter(Parameters.Hive)]
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine);

        /// <summary>
        /// When only the required inputs are given, this adds ReadKey for userName on subKey, with
        /// no inheritance or propagation flags and Allow as the access type. The access type's
        /// input name here is AccessControlType.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.AddPermission)]
        Task AddPermission(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter("UserName")]
            string userName,
            [InputParameter(Parameters.Hive)] 
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine,
            [InputParameter("Permission")]
            ObvilixRegistryRights permission = ObvilixRegistryRights.ReadKey,
            [InputParameter(Parameters.InheritanceFlags)]
            ObvilixInheritanceFlags inheritanceFlags = ObvilixInheritanceFlags.None,
            [InputParameter(Parameters.PropagationFlags)]
            ObvilixPropagationFlags propagationFlags = ObvilixPropagationFlags.None,
            [InputParameter(Parameters.AccessControlType)]
            ObvilixAccessControlType accessControlType = ObvilixAccessControlType.Allow);

        /// <summary>
        /// Unlike AddPermission, the access type is bound to the input named Allow rather than
        /// AccessControlType, and there are no inheritance or propagation inputs; permission
        /// defaults to ReadKey.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.RemovePermission)]
        Task RemovePermission(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter("UserName")]
            string userName,
            [InputParameter(Parameters.Hive)] 
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine,
            [InputParameter("Permission")]
            ObvilixRegistryRights permission = ObvilixRegistryRights.ReadKey,
            [InputParameter(Parameters.Allow)]
            ObvilixAccessControlType allow = ObvilixAccessControlType.Allow);

        /// <summary>
        /// Takes the user name as its only input beyond the computer, key and hive, with no rights
        /// or flags inputs.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.SetOwner)]
        Task SetOwner(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter("UserName")]
            string userName,
            [InputParameter(Parameters.Hive)] 
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine);

        /// <summary>
        /// Returns plain strings rather than RegistryValue objects, so no value kinds come back
        /// from this action.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.ListValues)]
        Task<IEnumerable<string>> ListValues(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter(Parameters.Hive)]
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine);

        /// <summary>
        /// The method is named ListSubKeys, but its action name is "ListSubkeys", taken from
        /// Actions.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.ListSubkeys)]
        Task<IEnumerable<string>> ListSubKeys(
            [InputParameter("ComputerName")]
            string computerName,
            [InputParameter(Parameters.SubKey)]
            string subKey,
            [InputParameter(Parameters.Hive)] 
            ObvilixRegistryHive hive = ObvilixRegistryHive.LocalMachine);

        /// <summary>
        /// The only action without subKey or hive inputs; it takes just the computer name and
        /// returns RegHive entries.
        /// </summary>
        [DeviceAction(LicenseType.Light, Name = Actions.ListHives)]
        Task<IEnumerable<RegHive>> ListHives(
            [InputParameter("ComputerName")]
            string computerName);
    }
}
