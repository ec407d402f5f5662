/*
 * Holds the parameter labels shared by the plugin's input and output attributes.
 */
using System;

namespace Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions
{
    public static class Parameters
    {
        /// <summary>
        /// Unlike the other labels, this one is a literal with a space rather than a nameof value,
        /// and renaming it changes both the input and the output labels.
        /// </summary>
        public const string UninstallString = "Uninstall String";
        public const string InstalledDate = nameof(InstalledDate);
        public const string DisplayVersion = nameof(DisplayVersion);
        public const string MsiUninstallString = nameof(MsiUninstallString);
        public const string ReturnCode = nameof(ReturnCode);
    }
}
