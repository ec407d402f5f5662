/*
 * Declares the server plugin contract for Windows Update work on a device: listing the updates
 * that match a criteria string, and downloading and installing either all matching updates or a
 * chosen subset.
 */
using System.Collections.Generic;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.WUA.Abstractions
{
    /// <summary>
    /// Names the plugin WindowsUpdateAgent.
    /// </summary>
    [Plugin("WindowsUpdateAgent")]
    public interface IWindowsUpdateAgentPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Each action takes its name from Actions and is marked with the Saas license type;
        /// computerName and criteria are bound through InputParameter names.
        /// </summary>
        [DeviceAction(LicenseType.Saas, Name = Abstractions.Actions.GetUpdates)]
        IEnumerable<WindowsUpdateInfo> GetUpdates(
            [InputParameter("ComputerName")] string computerName, 
            [InputParameter(Abstractions.Parameters.Criteria)] string criteria);

        [DeviceAction(LicenseType.Saas,  Name = Abstractions.Actions.DownloadAndInstallUpdates)]
        void DownloadAndInstallUpdates(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Abstractions.Parameters.Criteria)] string criteria);

        /// <summary>
        /// Takes the same two inputs plus a sequence of update strings.
        /// </summary>
        [DeviceAction(LicenseType.Saas,  Name = Abstractions.Actions.DownloadAndInstallSelectUpdates)]
        void DownloadAndInstallSelectUpdates(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Abstractions.Parameters.Criteria)]
            string criteria,
            IEnumerable<string> updates);
    }
}
