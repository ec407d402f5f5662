/*
 * Declares the contract for the "InstalledSoftware" plugin, which has two RCT-licensed device
 * actions keyed to a "ComputerName" input. One lists software entries, and the other starts an
 * uninstall from an uninstall string and returns an UninstallProcess.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Licensing.DataStructures;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions
{
    [Plugin("InstalledSoftware")]
    public interface IInstalledSoftwarePlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Entries are reported through the callback and also returned by the task.
        /// </summary>
        [DeviceAction(LicenseType.RCT, Name = Actions.ListSoftware)]
        Task<IEnumerable<SoftwareRegistryEntry>> ListSoftware([InputParameter("ComputerName")] string name, IGenericCallback<SoftwareRegistryEntry> callback);

        /// <summary>
        /// The input label is Parameters.UninstallString, the same label that SoftwareRegistryEntry
        /// and UninstallProcess use for their output.
        /// </summary>
        [DeviceAction(LicenseType.RCT, Name = Actions.UninstallSoftware)]
        UninstallProcess UninstallSoftware([InputParameter("ComputerName")] string name, [InputParameter(Parameters.UninstallString)] string uninstallString);
    }
}
