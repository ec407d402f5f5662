/*
 * Input names shared by IRegistryPlugin's InputParameter attributes. Each constant equals its own
 * identifier through nameof, so renaming a constant changes the input name callers must supply.
 */
namespace Obvilix.Core.Plugins.Registry.Abstractions
{
    public static class Parameters
    {
        public const string Hive = nameof(Hive);
        public const string SubKey = nameof(SubKey);
        public const string ValueName = nameof(ValueName);
        public const string ValueType = nameof(ValueType);
        public const string Value = nameof(Value);
        public const string KeyToDelete = nameof(KeyToDelete);
        public const string NewKey = nameof(NewKey);
        /// <summary>
        /// Used by RemovePermission for its access control type.
        /// </summary>
        public const string Allow = nameof(Allow);
        public const string InheritanceFlags = nameof(InheritanceFlags);
        public const string PropagationFlags = nameof(PropagationFlags);
        public const string AccessControlType = nameof(AccessControlType);
    }
}
