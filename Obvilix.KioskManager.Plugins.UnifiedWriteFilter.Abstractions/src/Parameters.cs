/*
 * Collects parameter names as string constants. Most of them, such as WaitForExit, RegistryKeys
 * and ProfileID, equal the literal InputParameter and OutputParameter names in
 * IUnifiedWriteFilterPlugin. CurrentEnabled, NextEnabled and CurrentSession equal property names
 * of the result types. A value here must therefore change together with those literals.
 */
using System;

namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions
{
    public class Parameters
    {
        public const string CurrentEnabled = "CurrentEnabled";
        public const string NextEnabled = "NextEnabled";
        public const string WaitForExit = "WaitForExit";
        public const string Type = "Type";
        public const string OverlayTypeString = "OverlayTypeString";
        public const string Exclusions = "Exclusions";
        public const string MaximumSize = "MaximumSize";
        public const string Size = "Size";
        public const string CurrentSession = "CurrentSession";
        public const string RegistryKey = "RegistryKey";
        public const string RegistryKeys = "RegistryKeys";
        public const string RegistryValues = "RegistryValues";
        public const string Found = "Found";
        public const string FilePaths = "FilePaths";
        public const string FilePath = "FilePath";
        public const string Protected = "Protected";
        public const string Message = "Message";
        public const string ProfileID = "ProfileID";
        public const string Profile = "Profile";

    }
}
