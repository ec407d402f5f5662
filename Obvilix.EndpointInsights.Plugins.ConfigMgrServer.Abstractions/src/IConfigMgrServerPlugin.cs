/*
 * Declares the server actions of the plugin registered as ConfigMgrServer. Each method's Action
 * attribute binds it to a name from Actions and to a license type, and each InputParameter binds
 * an argument to a name, given either literally or through Parameters. Every action takes an SMS
 * provider and a site code. Six actions return tasks and two return their results directly.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    [Plugin("ConfigMgrServer")]
    public interface IConfigMgrServerPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// The callback has no InputParameter attribute, so it is the only argument here not bound
        /// to an input name. It uses the same WarrantyReturn type as the records the task yields.
        /// </summary>
        [Action(LicenseType.EndpointInsights, Name = Actions.GetWarrantyInformation)]
        Task<IEnumerable<Warranty.WarrantyReturn>> GetWarrantyInformation(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            IGenericCallback<Warranty.WarrantyReturn> callback,
            [InputParameter("CollectionID")] string CollectionID,
            [InputParameter(Parameters.ScanType)] WarrantyScanType ScanType);

        /// <summary>
        /// Selects one computer by its numeric resource ID and yields a single WIREOutputModel.
        /// </summary>
        [Action(LicenseType.EndpointInsights, Name = Actions.GetComputerWarranty)]
        Task<Warranty.WIREOutputModel> GetComputerWarranty(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            [InputParameter("ResourceID")] uint resourceID);

        /// <summary>
        /// Gives the same result shape as GetComputerWarranty but takes the computer name first,
        /// ahead of provider and site code.
        /// </summary>
        [Action(LicenseType.EndpointInsights, Name = Actions.GetComputerWarrantyByComputerName)]
        Task<Warranty.WIREOutputModel> GetComputerWarrantyByComputerName(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode);

        [Action(LicenseType.EndpointInsights, Name = Actions.GetRecentDevicesScanned)]
        Task<IEnumerable<Warranty.RecentDevices>> GetRecentDevicesScanned(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// This is the only action here licensed under Platform rather than EndpointInsights.
        /// </summary>
        [Action(LicenseType.Platform, Name = Actions.GetDeviceCount)]
        Task<Warranty.DeviceCountOuput> GetDeviceCount(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        [Action(LicenseType.EndpointInsights, Name = Actions.GetManufacturerCounts)]
        Task<IEnumerable<Warranty.ManufacturerCounts>> GetManufacturerCounts(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode);

        /// <summary>
        /// This is the only action licensed as None, and it runs synchronously. Omitting
        /// SiteSystemRole defaults to AllRoles, the enum's zero value.
        /// </summary>
        [Action(LicenseType.None, Name = Actions.GetServersAndSiteSystemRoles)]
        IEnumerable<SMS_SCI_SysResUse> GetServersAndSiteSystemRoles(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string SiteCode,
            [InputParameter(Parameters.SiteSystemRole)] SiteSystemRole role = SiteSystemRole.AllRoles);

        /// <summary>
        /// Runs synchronously. When DaysToExpiry is omitted, the window is 120 days.
        /// </summary>
        [Action(LicenseType.EndpointInsights, Name = Actions.GetDevicesWithWarrantyExpiringSoon)]
        IEnumerable<Warranty.WIREOutputModel> GetDevicesWithWarrantyExpiringSoon(
            [InputParameter("SmsProvider")] string smsProvider,
            [InputParameter("SiteCode")] string siteCode,
            [InputParameter(Parameters.DaysToExpiry)] int daysToExpiry = 120);
    }
}
