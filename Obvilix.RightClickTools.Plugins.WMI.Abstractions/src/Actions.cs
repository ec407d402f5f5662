/*
 * Names the eight WMI device actions as string constants, each equal to its own identifier through
 * nameof, so the DeviceAction attributes in IWmiPlugin name actions without literal text.
 */
namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{
    public static class Actions
    {
        public const string ListNamespaces = nameof(ListNamespaces);
        public const string ListClasses = nameof(ListClasses);
        public const string ListInstances = nameof(ListInstances);
        public const string ListClassMethods = nameof(ListClassMethods);
        public const string ListInstanceMethods = nameof(ListInstanceMethods);
        /// <summary>
        /// The two Run actions are the only ones IWmiPlugin marks with AllowDirectExecution set to
        /// false.
        /// </summary>
        public const string RunInstanceMethod = nameof(RunInstanceMethod);
        public const string RunClassMethod = nameof(RunClassMethod);
        public const string RunWqlQuery = nameof(RunWqlQuery);
    }
}
