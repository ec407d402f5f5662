namespace Obvilix.RightClickTools.Plugins.SCEP.Abstractions
{
    using System.ComponentModel.DataAnnotations;
    using Obvilix.Core.Plugins.Base.Abstractions;
    using Obvilix.Core.Licensing.DataStructures;

    using System.Collections.Generic;
    using System.Threading.Tasks;

    [Plugin("SCEP")]
    public interface IScepPlugin : IObvilixServerPluginInterface
    {
        #region Actions
        #region Start Full Scan
        /// <summary>
        /// Link to the exposed action that will force a device to start a full scan
        /// </summary>
        [DeviceAction(
            LicenseType.Premium,
            Name = Actions.FullSCEPScan)]
        void FullSCEPScan(
            [InputParameter("ComputerName")] string computerName);
        #endregion

        #region Update Definitions
        /// <summary>
        /// Link to the exposed action that updates the current Microsoft Defender definition files
        /// </summary>
        [DeviceAction(
            LicenseType.Free,
            Name = Actions.UpdateSCEPDefinitions)]
        void UpdateSCEPDefinitions(
            [InputParameter("ComputerName")] string computerName);
        #endregion

        #region Gather Logs
        /// <summary>
        /// Link to the exposed action that collects and zips all Microsoft Defender log files 
        /// </summary>
        [DeviceAction(
            LicenseType.Premium,
            Name = Actions.GatherSCEPLogs)]
        void GatherSCEPLogs(
            [InputParameter("ComputerName")] string computerName);
        #endregion

        #region Status Settings
        /// <summary>
        /// Link to the exposed action that gets Microsoft Defender's settings from the client OS
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = Actions.GetDefenderStatus)]
        DefenderSettings GetDefenderStatus(
            [InputParameter("ComputerName")] string computerName);
        #endregion

        #region Get Exclusions
        /// <summary>
        /// Link to the exposed action that gets Microsoft Defender's exclusion settings from the client OS
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = Actions.GetDefenderExclusions)]
        Task<IEnumerable<DefenderExclusion>> GetDefenderExclusions(
            [InputParameter("ComputerName")] string ComputerName);
        #endregion

        #region Add Exclusion
        /// <summary>
        /// Link to the exposed action that adds a Microsoft Defender exclusion from the client OS
        /// </summary>
        [DeviceAction(LicenseType.Premium, Name = Actions.AddDefenderExclusion)]
        void AddDefenderExclusion(
            [InputParameter("ComputerName")] string ComputerName,
            [InputParameter("Path")] string Path,
            [InputParameter("Type")] ExclusionType Type);
        #endregion

        #region Scan
        /// <summary>
        /// Link to the exposed action that forces an On-Demand scan for Microsoft Defender
        /// </summary>
        [DeviceAction(LicenseType.Free, Name = Actions.StartDefenderScan)]
        void StartDefenderScan(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter("ScanType")] ScanType ScanType);
        #endregion
        #endregion
    }
}
