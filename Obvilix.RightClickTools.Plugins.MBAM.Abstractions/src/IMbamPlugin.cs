/*
 * Declares the MBAM plugin contract, registered under "MBAM" with one Boolean setting. Four device
 * actions each take a computer name and an MBAM administration URI and return that machine's
 * recovery keys, TPM hash or compliance records. Three further actions take no computer name, hand
 * an IGenericCallback to the implementation and also return the full collection as a Task.
 * Optional SQL server and database inputs default to empty strings, so a caller may supply only
 * the URI.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.Core.Plugins.MBAM.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.MBAM.Abstractions
{
    /// <summary>
    /// The setting default is written as the string "True" even though its Type is Boolean.
    /// </summary>
    [Plugin("MBAM")]
    [Setting(Name = Parameters.BitLockerSearchMBAM, DefaultValue = "True", Type = SettingType.Boolean)]
    public interface IMbamPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// The reason input travels with each key request, and the SQL server and recovery database
        /// inputs may be left as "".
        /// </summary>
        [DeviceAction(LicenseType.Core, Name = Actions.GetRecoveryKeysForDevice, SkipComputerPrerequisites = true, DoNotRunOnAgent = true)]
        Task<IEnumerable<RecoveryKey>> GetRecoveryKeysForDevice(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter("Reason")] string reason,
            [InputParameter("MbamAdministrationUri")] string mbamAdministrationUri,
            [InputParameter("SqlServer")] string sqlServer = "",
            [InputParameter("MbamRecoveryAndHardwareDatabase")] string mbamRecoveryAndHardwareDatabase = "");

        /// <summary>
        /// The input is bound under the name "Domain", while the C# parameter is called
        /// machineDomainName.
        /// </summary>
        [DeviceAction(LicenseType.Core, Name = Actions.GetTPMHash, SkipComputerPrerequisites = true, DoNotRunOnAgent = true)]
        Task<TpmHash> GetTpmHash(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter("Reason")] string reason,
            [InputParameter("Domain")] string machineDomainName,
            [InputParameter("MbamAdministrationUri")] string mbamAdministrationUri);

        /// <summary>
        /// Same as GetTpmHash, plus the user name and user domain inputs.
        /// </summary>
        [DeviceAction(LicenseType.Core, Name = Actions.GetTPMHashForUser, SkipComputerPrerequisites = true, DoNotRunOnAgent = true)]
        Task<TpmHash> GetTpmHashForUser(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter("Reason")] string reason,
            [InputParameter("Domain")] string machineDomainName,
            [InputParameter("UserName")] string userName,
            [InputParameter("UserDomain")] string userDomainName,
            [InputParameter("MbamAdministrationUri")] string mbamAdministrationUri);

        /// <summary>
        /// Returns a sequence rather than a single record, so one machine can produce zero or more
        /// compliance entries.
        /// </summary>
        [DeviceAction(LicenseType.Core, Name = Actions.GetMBAMCompliance, SkipComputerPrerequisites = true, DoNotRunOnAgent = true)]
        Task<IEnumerable<MbamCompliance>> GetMBAMCompliance(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter("MbamAdministrationUri")] string mbamAdministrationUri,
            [InputParameter("SqlServer")] string sqlServer = "",
            [InputParameter("MbamComplianceStatusDatabase")] string csDatabase = "");

        /// <summary>
        /// A plain Action rather than a DeviceAction, so there is no computer name. The callback
        /// parameter has no InputParameter attribute, unlike every other argument.
        /// </summary>
        [Action(LicenseType.Core, Name = Actions.GetMBAMComplianceForAllMachines)]
        Task<IEnumerable<MbamCompliance>> GetMBAMComplianceALL(
            IGenericCallback<MbamCompliance> callback,
            [InputParameter("MbamAdministrationUri")] string mbamAdministrationUri,
            [InputParameter("SqlServer")] string sqlServer = "",
            [InputParameter("MbamComplianceStatusDatabase")] string csDatabase = "");

        /// <summary>
        /// Yields machine names as bare strings, while GetMachinesWithMBAMKeys_v2 below returns
        /// MbamDevice objects from the same inputs.
        /// </summary>
        [Action(LicenseType.Core, Name = Actions.GetMachinesWithMBAMKeys)]
        Task<IEnumerable<string>> GetMachinesWithMBAMKeys(
            IGenericCallback<string> callback,
            [InputParameter("MbamAdministrationUri")] string mbamAdministrationUri,
            [InputParameter("SqlServer")] string sqlServer = "",
            [InputParameter("MbamRecoveryAndHardwareDatabase")] string sqlDatabase = "");

        [Action(LicenseType.Core, Name = Actions.GetMachinesWithMBAMKeys_v2)]
        Task<IEnumerable<MbamDevice>> GetMachinesWithMBAMKeys_v2(
            IGenericCallback<MbamDevice> callback,
            [InputParameter("MbamAdministrationUri")] string mbamAdministrationUri,
            [InputParameter("SqlServer")] string sqlServer = "",
            [InputParameter("MbamRecoveryAndHardwareDatabase")] string sqlDatabase = "");
    }
}
