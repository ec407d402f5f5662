/*
 * Action name constants used as DeviceAction names in IRegistryPlugin, so these strings, not the
 * C# method names, identify each action.
 */
namespace Obvilix.Core.Plugins.Registry.Abstractions
{
    public static class Actions
    {
        public const string DeleteValue = nameof(DeleteValue);
        public const string DeleteSubkey = nameof(DeleteSubkey);
        /// <summary>
        /// Its value is "CreateSubKey", with a capital K, unlike the constant's own name.
        /// </summary>
        public const string CreateSubkey = "CreateSubKey";
        public const string GetValue = nameof(GetValue);
        public const string SetValue = nameof(SetValue);
        public const string RenameValue = nameof(RenameValue);
        public const string AddPermission = nameof(AddPermission);
        public const string RemovePermission = nameof(RemovePermission);
        public const string SetOwner = nameof(SetOwner);
        public const string ListValues = "ListValues";
        public const string ListSubkeys = "ListSubkeys";
        public const string ListHives = "ListHives";
    }
}
