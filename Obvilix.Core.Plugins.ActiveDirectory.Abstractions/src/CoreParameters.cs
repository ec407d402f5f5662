/*
 * Input parameter names used by the plugin interface's InputParameter attributes to bind method
 * arguments, for example ADPath for the optional sub-OU argument.
 */
namespace Obvilix.Core.Plugins.ActiveDirectory.Abstractions
{
    /// <summary>
    /// Domain and ProxyCertificate are written as literals in the interface rather than here, so a
    /// rename of those must be made at each use.
    /// </summary>
    public class CoreParameters
    {
        public const string ADPath = "ADPath";
        public const string ADPaths = "ADPaths";
        public const string DistinguishedName = "DistinguishedName";
        public const string DistinguishedNames = "DistinguishedNames";
        public const string Group = "Group";
        public const string Groups = "Groups";
        public const string IncludeAdvancedFeatures = "IncludeAdvancedFeatures";
        public const string Recurse = "Recurse";
        public const string SamAccountName = "SamAccountName";
        public const string SamAccountNames = "SamAccountNames";
        public const string ObjectGuid = "ObjectGuid";
        public const string IncludeLAPS = "IncludeLAPS";
    }
}
