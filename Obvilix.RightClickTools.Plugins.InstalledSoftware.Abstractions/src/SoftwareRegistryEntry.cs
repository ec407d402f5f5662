/*
 * Holds one installed-software record returned by the list action. Every property is a string, and
 * the attributes choose which properties are published as named output parameters.
 */
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions
{
    public class SoftwareRegistryEntry : IObvilixPluginResult
    {
        [OutputParameter("DisplayName")]
        public string DisplayName { get; set; }
        /// <summary>
        /// Architecture and Publisher, like SubKey below, have no OutputParameter attribute, so
        /// only the attributed properties are exposed by label.
        /// </summary>
        public string Architecture { get; set; }
        public string Publisher { get; set; }

        [OutputParameter(Parameters.InstalledDate)]
        public string InstalledDate { get; set; }

        [OutputParameter(Parameters.DisplayVersion)]
        public string DisplayVersion { get; set; }

        /// <summary>
        /// This uses the same label that UninstallSoftware takes as its input.
        /// </summary>
        [OutputParameter(Parameters.UninstallString)]
        public string UninstallString { get; set; }

        [OutputParameter(Parameters.MsiUninstallString)]
        public string MsiUninstallString { get; set; }

        public string SubKey { get; set; }
    }
}
