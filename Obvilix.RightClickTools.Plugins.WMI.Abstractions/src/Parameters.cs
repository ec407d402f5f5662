/*
 * Names the input parameters shared across IWmiPlugin actions; nameof makes each string equal its
 * constant's name.
 */
namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{
    public static class Parameters
    {
        public const string Namespace = nameof(Namespace);
        public const string ClassName = nameof(ClassName);
        public const string InstancePath = nameof(InstancePath);
        public const string Method = nameof(Method);
    }
}
