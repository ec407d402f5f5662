/*
 * Collects device, site-role and warranty data for a ConfigMgr site through two channels: CIM
 * queries against the SMS Provider namespace root\sms\site_<siteCode>, and direct SQL against the
 * site database. A warranty scan builds a SQL query for the chosen scan type and reads one input
 * model per device row. It posts each model as JSON over HTTP, writes the reply back through
 * ConfigMgrDDR, and hands results to a callback in batches of ten. The reporting methods read the
 * warranty view for counts, recent scans, manufacturer totals and soon-expiring warranties. Every
 * SQL connection string is "Server=...;Database=..." plus one shared option suffix, and every
 * command uses the same 900-second timeout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions;
using Dapper;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using System.Reflection;
using System.Text;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Services.Settings;
using static Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions.Warranty;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer
{
    /// <summary>
    /// Holds only readonly dependencies that the constructor sets once. No method writes instance
    /// state, so calls share nothing beyond the injected services.
    /// </summary>
    public class ConfigMgrPlugin : IConfigMgrServerPlugin
    {
        private readonly ILogger<ConfigMgrPlugin> _logger;
        /// <summary>
        /// Supplies the CIM sessions for the WQL queries, and is also handed to ConfigMgrDDR so it
        /// can write warranty results back to the site.
        /// </summary>
        private readonly IObvilixCimSessionProvider _sessionProvider;
        /// <summary>
        /// Plugin settings source that GetDeviceCount, GetRecentDevicesScanned and
        /// GetManufacturerCounts read under the "EndpointInsights" keys to locate the SQL server
        /// and database.
        /// </summary>
        private readonly IReadOnlyPluginSettingProvider _settingProvider;
        /// <summary>
        /// Source of the license list that PopulateWIREInput attaches to every warranty input row.
        /// </summary>
        private readonly ILicenseService _licenseService;
        /// <summary>
        /// Resolves the SQL server and database for GetWarrantyInformation and GetComputerWarranty,
        /// and is passed to the connection factory for the expiring-warranty query.
        /// </summary>
        private readonly IServiceConnectionProvider _serviceConnectionProvider;



        /// <summary>
        /// Connection factory used only by GetDevicesWithWarrantyExpiringSoon; the other SQL paths
        /// build SqlConnection objects themselves from strings.
        /// </summary>
        private readonly IConfigMgrDbConnectionFactoryEi _configMgrDbConnectionFactoryEi;
        /// <summary>
        /// Timeout in seconds (900 = 15 minutes) applied to every SqlCommand this class creates.
        /// </summary>
        private readonly int _commandTimeout = 900;
        /// <summary>
        /// Appended right after "Database=&lt;name&gt;", so it must begin with ';'. SSPI uses
        /// Windows authentication as the process account. Connect Timeout is in seconds.
        /// TrustServerCertificate accepts the server's certificate without validating its chain.
        /// MultiSubnetFailover tries all resolved addresses in parallel.
        /// </summary>
        private readonly string _sqlConnectionOptions = ";Integrated Security=SSPI;Connect Timeout=900;TrustServerCertificate=True;MultiSubnetFailover=True;"; 

        /// <summary>
        /// Stores the injected services without null checks, so a null argument only fails when a
        /// method first uses that service.
        /// </summary>
        public ConfigMgrPlugin(
            ILogger<ConfigMgrPlugin> logger,
                 IObvilixCimSessionProvider sessionProvider,
            IReadOnlyPluginSettingProvider settingProvider,
            ILicenseService licenseService,
            IServiceConnectionProvider serviceConnectionProvider,

                   IConfigMgrDbConnectionFactoryEi configMgrDbConnectionFactoryEi)
        {
            _logger = logger;
            _sessionProvider = sessionProvider;
            _settingProvider = settingProvider;
            _licenseService = licenseService;
            _serviceConnectionProvider = serviceConnectionProvider;

            _configMgrDbConnectionFactoryEi = configMgrDbConnectionFactoryEi;
        }

        /// <summary>
        /// Builds the site namespace from the site code, e.g. site code P01 gives root\sms\site_P01
        /// on the given provider host.
        /// </summary>
        private IObvilixCimSession GetSession(string smsProvider, string siteCode)
        {
            _logger.LogDebug("GetSession(): Provider: {smsProvider} - {siteCode}", smsProvider, siteCode);

            return _sessionProvider.GetSession(smsProvider, $"root\\sms\\site_{siteCode}");
        }

        /// <summary>
        /// Returns the member count of the 'All Systems' collection minus that of 'All Mobile
        /// Devices'. For example, 500 and 20 give 480. A collection that the query does not find
        /// leaves its count at 0, so a missing mobile collection returns the full system count.
        /// </summary>
        public int? GetDeviceCountForLicensing(
                             string smsProvider,
                             string siteCode)
        {
            int? AllSystemsCount = 0;
            int? AllMobileDevicesCount = 0;
            int? DeviceLicenseCount = 0;

            var session = GetSession(smsProvider, siteCode);

            //All Systems
            foreach (var systemLookup in session.QueryInstances($"select MemberCount from sms_collection where name = 'All Systems'"))
            {
                // If several instances match, the loop keeps the last one. 'as int?' yields null
                // when the boxed value is not an int, and a null count then makes the subtraction
                // below null.
                AllSystemsCount = systemLookup["MemberCount"]?.Value as int?;
            }
            //Get All Mobile Devices
            foreach (var systemLookup in session.QueryInstances($"select MemberCount from sms_collection where name = 'All Mobile Devices'"))
            {
                AllMobileDevicesCount = systemLookup["MemberCount"]?.Value as int?;
            }
            // Lifted nullable arithmetic: if either operand is null the result is null, which the
            // method returns as is.
            DeviceLicenseCount = AllSystemsCount - AllMobileDevicesCount;

            _logger.LogDebug("GetDeviceCountForLicensing(): License Counts: {AllSystemsCount} - {AllMobileDevicesCount}", AllSystemsCount, AllMobileDevicesCount);

            return DeviceLicenseCount;
        }
        /// <summary>
        /// Reads SMS_SCI_SysResUse instances, optionally filtered to one role, and copies each into
        /// a model together with its embedded property lists and properties.
        /// </summary>
        public IEnumerable<SMS_SCI_SysResUse> GetServersAndSiteSystemRoles(
                                                                  string smsProvider,
                                                                  string siteCode,
                                                                  SiteSystemRole role = SiteSystemRole.AllRoles)
        {
            var session = GetSession(smsProvider, siteCode);
            var systemList = new List<SMS_SCI_SysResUse>();

            var query = "select * from SMS_SCI_SysResUse";
            // WMI stores RoleName as display text, so the filter uses the enum member's [Display]
            // name rather than its identifier.
            if (role != SiteSystemRole.AllRoles)
            {      
                
                // Finds the enum field by its name and reads its DisplayAttribute. Every
                // SiteSystemRole value other than AllRoles must carry [Display], because GetName
                // is called on the attribute without a null check.
                var name = role.GetType()
                    .GetMember(role.ToString())[0]
                    .GetCustomAttribute<DisplayAttribute>()
                    .GetName();

                // The display name is placed inside single quotes in the WQL literal, so it must
                // not itself contain a quote.
                query = $"select * from SMS_SCI_SysResUse where RoleName = '{name}'";
            }

            // One model is produced per returned instance, and the order follows the provider's
            // result order.
            foreach (var systemLookup in session.QueryInstances(query))
            {
                var PropLists = new List<SMS_EmbeddedPropertyList>();
                var Props = new List<SMS_EmbeddedProperty>();

                // PropLists holds embedded CIM instances. Each one's Values string array is copied
                // into a new List before building the model, so the model does not share the CIM
                // array.
                foreach (var Proplist in systemLookup["PropLists"]?.Value as IEnumerable<IObvilixCimInstance>)
                {
                    var Values = new List<string>();
                    // Values must be a string array; 'as string[]' on anything else gives null,
                    // which foreach cannot enumerate.
                    foreach (var prop in Proplist["Values"]?.Value as string[])
                    {
                        Values.Add(prop);
                    }
                    PropLists.Add(new SMS_EmbeddedPropertyList
                    {
                        ItemType = Proplist["ItemType"]?.Value as string,
                        PropertyListName = Proplist["PropertyListName"]?.Value as string,
                        Values = Values
                    });
                }
                // Value is read as uint? and Value1/Value2 as strings. A stored value of another
                // type becomes null rather than failing.
                foreach (var prop in systemLookup["Props"]?.Value as IEnumerable<IObvilixCimInstance>)
                {
                    Props.Add(new SMS_EmbeddedProperty
                    {
                        ItemType = prop["ItemType"]?.Value as string,
                        PropertyName = prop["PropertyName"]?.Value as string,
                        Value = prop["Value"]?.Value as uint?,
                        Value1 = prop["Value1"]?.Value as string,
                        Value2 = prop["Value2"]?.Value as string
                    });
                }

                // Each scalar column uses 'as', so an absent or differently typed property ends up
                // null instead of throwing. RoleName is the exception.
                systemList.Add(new SMS_SCI_SysResUse
                {
                    FileType = systemLookup["FileType"]?.Value as uint?,
                    ItemName = systemLookup["ItemName"]?.Value as string,
                    ItemType = systemLookup["ItemType"]?.Value as string,
                    NALPath = systemLookup["NALPath"]?.Value as string,
                    NALType = systemLookup["NALType"]?.Value as string,
                    NetworkOSPath = systemLookup["NetworkOSPath"]?.Value as string,
                    PropLists = PropLists,
                    Props = Props,
                    RoleCount = systemLookup["RoleCount"]?.Value as uint?,
                    RoleName = (SiteSystemRole)Enum.Parse(typeof(SiteSystemRole),(systemLookup["RoleName"]?.Value as string).Replace(" ", ""), true),
                    SiteCode = systemLookup["SiteCode"]?.Value as string,
                    SslState = (SslState?)(systemLookup["SslState"]?.Value as uint?),
                    Type = (RoleType?)(systemLookup["Type"]?.Value as uint?)
                });
            }
            // role.ToString() logs the enum identifier, not the display name used in the WQL
            // filter.
            _logger.LogDebug("GetServersAndSiteSystemRoles(): Sites and Roles Counts ({roleName}):{listCount}", role.ToString(), systemList.Count);
            return systemList;
        }

        /// <summary>
        /// Runs a warranty scan. It resolves the site database, checks the warranty view unless
        /// this is a single-computer scan, and builds and runs the device query. Each row is then
        /// posted to the warranty service and its reply written back as a DDR. Results reach the
        /// caller partly through the callback in batches of ten and partly through the return
        /// value.
        /// </summary>
        public async Task<IEnumerable<WarrantyReturn>> GetWarrantyInformation(
                                                               string smsProvider,
                                                               string siteCode,
                                                       IGenericCallback<WarrantyReturn> callback,
                                                       string sCollectionID,
                                                       WarrantyScanType ScanType)
        {
            var lRet = new List<WarrantyReturn>();
            var oTimer = new Stopwatch();
            oTimer.Start();
            // Local wall-clock start, used only for the log line; the elapsed time comes from the
            // Stopwatch.
            var dStartTime = DateTime.Now;
            _logger.LogInformation("GetWarrantyInformation(): {sCollectionID} with scan type: {ScanType} Scan start time: {dStartTime}", sCollectionID, ScanType.ToString(), dStartTime.ToString());

            // The site's service connection may carry an explicit SQL server and database. These
            // take priority over the derived defaults below.
            var smsServiceConnection = await _serviceConnectionProvider.GetMemcmServiceConnection(smsProvider, siteCode);

            string? sqlServer = smsServiceConnection.SqlServer;
            string? sqlDatabase = smsServiceConnection.Database;

            // Either value missing triggers the fallback to the provider host and CM_<siteCode>.
            // For example, provider cm01 and site P01 give server cm01, database CM_P01.
            if (string.IsNullOrEmpty(sqlServer) || string.IsNullOrEmpty(sqlDatabase))
            {
                sqlServer = smsProvider;
                sqlDatabase = $"CM_{siteCode}";
                _logger.LogDebug(
                    "CM SQL Server [{sqlServer}] and SQL Database [{sqlDatabase}] Settings are not configured. Attempting to automatically derive these parameters using SMS Provider and Site Code. This will only work with a SQL Database local to your SMS Provider.",
                    sqlServer, sqlDatabase);
            }

            _logger.LogDebug("GetWarrantyInformation(): {sqlServer} - {sqlDatabase}", sqlServer, sqlDatabase);

            // CheckForSQLView runs first regardless of scan type, because it is the left operand
            // of &&. A SINGLE_COMPUTER scan therefore still opens a connection, but a missing view
            // only aborts the other scan types, whose queries reference the view.
            if (!CheckForSQLView(sqlServer, sqlDatabase) && (ScanType != WarrantyScanType.SINGLE_COMPUTER))
            {
                _logger.LogError("ERROR: v_R_Obvilix_EI_Warranty does not exist.");
                throw new Exception("v_R_Obvilix_EI_Warranty does not exist.");

            }
            // GetSQLQuery returns null when the collection argument fails sanitizing or the scan
            // type has no query. The scan then returns an empty list without invoking the
            // callback.
            var sql = GetSQLQuery(sCollectionID, ScanType);
            if (string.IsNullOrWhiteSpace(sql))
            {
                return new List<WarrantyReturn>();
            }

            //Execute our sql query against the SQLDB
            var oInputs = await PopulateWIREInput(sql, smsProvider, siteCode, sqlServer, sqlDatabase, ScanType);
            // Total row count, stamped onto every returned item as TotalComputers.
            var iCountScan = oInputs.Count;
            var iCountSuccess = 0;
            var iCountNotValidated = 0;

            // Devices are processed one at a time. Each awaits its HTTP post and then its DDR
            // write before the next starts.
            foreach (var oInput in oInputs)
            {
                _logger.LogInformation(
                    "Sending: ResourceID [{ResourceID}] Manufacturer [{Manufacturer}] BBSN [{BBSN}] ESN [{ESN}] BIOSSN [{BIOSSN}] ",
                    oInput.ResourceID, oInput.Manufacturer, oInput.BBSN, oInput.ESN,oInput.BIOSSN);
                _logger.LogDebug(
                    "...BIOSDate [{BIOSDate}]...Model [{Model}]'", oInput.BIOSDate, oInput.Model);

                //Send it to the WIRE Function
                var oOutput = await SendWarrantyInfo(siteCode, smsProvider, oInput);

                //Create/Update Class and Instance
                await ConfigMgrDDR.CreateWarrantyDDR(oOutput, siteCode, _sessionProvider, smsProvider, _logger);

                // Values above 99 count as waiting for validation; everything else, including 99
                // and below, counts as success. For example, 102 is not validated and 50 is a
                // success.
                if (oOutput.DataSourceCheck > 99)
                    //Increment our working data sets
                    iCountNotValidated += 1;
                else
                    iCountSuccess += 1;

                //Add to our returned data
                lRet.Add(new WarrantyReturn
                {
                    ComputerName = oInput.BBSN,
                    DataSourceCheck = oOutput.DataSourceCheck.ToString(),
                    ResourceID = oInput.ResourceID,
                    WarrantyEndDate = oOutput.HWEndDate,
                    TotalComputers = iCountScan
                });

                // The callback fires each time the pending list reaches a multiple of ten. For
                // example, 23 devices give callbacks at items 10 and 20, with 3 returned at the
                // end. The same list instance is cleared right after the awaited callback, so a
                // callback that keeps the reference sees it emptied.
                if (lRet.Count % 10 != 0 || lRet.Count <= 0)
                    continue;

                //Run the callback
                await callback.Invoke(lRet);

                //clear our list
                lRet.Clear();
            }

            oTimer.Stop();
            // Counts are passed as strings, so structured logging records them as text rather than
            // numbers.
            _logger.LogInformation(
                "GetWarrantyInformation(): Warranty scan completed in {queryRunSeconds} seconds with {queryReturn} successes and {notValidated} devices waiting to be validated out of {totalScan} scans. ScanType: {scanType}",
                oTimer.Elapsed.TotalSeconds,
                iCountSuccess.ToString(),
                iCountNotValidated.ToString(), iCountScan.ToString(), ScanType.ToString());

            // Returns only the items added since the last batch. Callers must combine callback
            // batches with this value; a scan of exactly 20 devices returns an empty list.
            return lRet;
        }





        #region Scan Functions

        /// <summary>
        /// Fetches the warranty query based upon ScanType
        /// </summary>
        /// <param name="sCollections">ConfigMgr Collection(s) to use when creating query.</param>
        /// <param name="iType">Scan Type. Used to determine the query type.</param>
        /// <returns>ConfigMgr SQL Query.</returns>
        private string GetSQLQuery(string sCollections, WarrantyScanType iType)
        {
            // Starts as null and is built by concatenation. Any scan type without a case below
            // leaves it null, which GetWarrantyInformation treats as nothing to scan.
            string sSQL = null;
            // Appended to every query. This SQL Server hint makes the optimizer use the legacy
            // cardinality estimator for the statement.
            var sLegacyCE = " OPTION (USE HINT ('FORCE_LEGACY_CARDINALITY_ESTIMATION'));";

            // Every scan type must pass this check, including SINGLE_COMPUTER whose query ignores
            // the argument. For RESOURCE_ID the argument is the numeric resource ID in text form.
            sCollections = CMResourceAndCollectionSanitizeSqlParameter(sCollections);
            if (string.IsNullOrWhiteSpace(sCollections))
            {
                _logger.LogError("Invalid input. skipping warranty");
                return null;
            }

            // All branches select the same column aliases, which PopulateWIREInput reads by name,
            // so an alias change has to be made in every branch and there.
            switch (iType)
            {
                // Selects collection members that have no row yet in the warranty view, which is
                // the first pass over devices never scanned.
                case WarrantyScanType.WIRE_SERVICE_ONE:
                    {
                        _logger.LogDebug("Querying for computers without warranty");
                        sSQL = sSQL + "Select Distinct ";
                        sSQL = sSQL + "R.ResourceID as 'ResourceID', ";
                        sSQL = sSQL + "R.Netbios_Name0 as 'ComputerName', ";
                        sSQL = sSQL + "CS.Model0 as 'CS Model', ";
                        sSQL = sSQL + "CS.Manufacturer0 as 'CS Manufacturer', ";
                        sSQL = sSQL + "CSP.IdentifyingNumber0 as 'SN', ";
                        sSQL = sSQL + "WIRESN.SerialNumber0 as 'BBSN', ";
                        sSQL = sSQL + "Se.SerialNumber0 as 'ESN', ";
                        sSQL = sSQL + "BIOS.SerialNumber0 as 'BIOSSN', ";
                        sSQL = sSQL + "Case R.Client_Type0";
                        sSQL = sSQL + " When 1 then 'Computer' ";
                        sSQL = sSQL + " Else 'Unknown' ";
                        sSQL = sSQL + "End As 'DeviceType', ";
                        sSQL = sSQL + "'IMEI' as 'IMEI', ";
                        sSQL = sSQL + "WIRESKU.SystemSKU0 as 'MSSYSModel', ";
                        sSQL = sSQL + "CSP.Name0 as 'SecondModel', ";
                        sSQL = sSQL + "BIOS.ReleaseDate0 as 'BIOSDate' ";
                        sSQL = sSQL + "from ";
                        // v_R_System_Valid is the base set. The left outer joins keep devices that
                        // lack inventory rows in the hardware views, and their columns arrive as
                        // NULL.
                        sSQL = sSQL + " dbo.v_R_System_Valid R ";
                        sSQL = sSQL + "left outer join dbo.v_GS_COMPUTER_SYSTEM CS on R.ResourceID = CS.ResourceID ";
                        sSQL = sSQL + "Left outer join dbo.v_GS_COMPUTER_SYSTEM_PRODUCT CSP on R.ResourceID = CSP.ResourceID ";
                        sSQL = sSQL + "Left outer join dbo.v_GS_SYSTEM_ENCLOSURE SE on R.ResourceID = SE.ResourceID ";
                        sSQL = sSQL + "Left outer join dbo.v_GS_PC_BIOS BIOS on R.ResourceID = BIOS.ResourceID ";
                        sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SN0 WIRESN on R.ResourceID = WIRESN.ResourceID ";
                        sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SKU0 WIRESKU on R.ResourceID = WIRESKU.ResourceID ";
                        // Inner join that limits results to one collection. The sanitizer rejects
                        // quotes, so the IN list always holds exactly one ID.
                        sSQL = sSQL + "join dbo.v_FullCollectionMembership FCM on R.ResourceID = FCM.ResourceID and FCM.CollectionID in ('" + sCollections + "') ";
                        sSQL = sSQL + "Where ";
                        // NOT IN against the warranty view's ResourceID0 excludes any device that
                        // already has a warranty row, whatever its state.
                        sSQL = sSQL + "R.ResourceID Not in (Select wire.ResourceID0 from v_R_Obvilix_EI_Warranty WIRE)";
                        sSQL = sSQL + sLegacyCE;
                        break;
                    }
                // Selects collection members whose warranty row has DataSourceCheck0 above 99, the
                // devices still waiting for validation.
                case WarrantyScanType.DSC_FIVE:
                    sSQL = sSQL + "Select Distinct ";
                    sSQL = sSQL + "R.ResourceID as 'ResourceID', ";
                    sSQL = sSQL + "R.Netbios_Name0 as 'ComputerName', ";
                    sSQL = sSQL + "CS.Model0 as 'CS Model', ";
                    sSQL = sSQL + "CS.Manufacturer0 as 'CS Manufacturer', ";
                    sSQL = sSQL + "CSP.IdentifyingNumber0 as 'SN', ";
                    sSQL = sSQL + "Se.SerialNumber0 as 'BBSN', ";
                    sSQL = sSQL + "WIRESN.SerialNumber0 as 'BBSN', ";
                    sSQL = sSQL + "Se.SerialNumber0 as 'ESN', ";
                    sSQL = sSQL + "BIOS.SerialNumber0 as 'BIOSSN', ";
                    sSQL = sSQL + "Case R.Client_Type0";
                    sSQL = sSQL + " When 1 then 'Computer' ";
                    sSQL = sSQL + " Else 'Unknown' ";
                    sSQL = sSQL + "End As 'DeviceType', ";
                    sSQL = sSQL + "'IMEI' as 'IMEI', ";
                    sSQL = sSQL + "WIRESKU.SystemSKU0 as 'MSSYSModel', ";
                    sSQL = sSQL + "CSP.Name0 as 'SecondModel', ";
                    sSQL = sSQL + "BIOS.ReleaseDate0 as 'BIOSDate' ";
                    sSQL = sSQL + "from ";
                    sSQL = sSQL + " dbo.v_R_System_Valid R ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_COMPUTER_SYSTEM CS on R.ResourceID = CS.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_COMPUTER_SYSTEM_PRODUCT CSP on R.ResourceID = CSP.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_SYSTEM_ENCLOSURE SE on R.ResourceID = SE.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_PC_BIOS BIOS on R.ResourceID = BIOS.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SN0 WIRESN on R.ResourceID = WIRESN.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SKU0 WIRESKU on R.ResourceID = WIRESKU.ResourceID ";
                    // Inner join to the warranty view, so only devices that already have a
                    // warranty row can appear.
                    sSQL = sSQL + "join v_R_Obvilix_EI_Warranty WIRE on R.ResourceID = WIRE.ResourceID0 ";
                    sSQL = sSQL + "join dbo.v_FullCollectionMembership FCM on R.ResourceID = FCM.ResourceID and FCM.CollectionID in ('" + sCollections + "') ";
                    sSQL = sSQL + "Where ";
                    sSQL = sSQL + "WIRE.DataSourceCheck0 > 99";
                    sSQL = sSQL + sLegacyCE;
                    _logger.LogDebug("GetSQLQuery(): Querying for computers with DSC greater than 99");
                    break;
                // Selects the device whose NetBIOS name equals the name of the machine running
                // this code. There is no collection join and no Distinct, so multiple joined
                // inventory rows give multiple result rows.
                case WarrantyScanType.SINGLE_COMPUTER:
                    sSQL = sSQL + "Select ";
                    sSQL = sSQL + "R.ResourceID as 'ResourceID', ";
                    sSQL = sSQL + "R.Netbios_Name0 as 'ComputerName',  ";
                    sSQL = sSQL + "CS.Model0 as 'CS Model', ";
                    sSQL = sSQL + "CS.Manufacturer0 as 'CS Manufacturer', ";
                    sSQL = sSQL + "CSP.IdentifyingNumber0 as 'SN', ";
                    sSQL = sSQL + "WIRESN.SerialNumber0 as 'BBSN', ";
                    sSQL = sSQL + "Se.SerialNumber0 as 'ESN', ";
                    sSQL = sSQL + "BIOS.SerialNumber0 as 'BIOSSN', ";
                    sSQL = sSQL + "case R.Client_Type0 ";
                    sSQL = sSQL + "When 1 then 'Computer' ";
                    sSQL = sSQL + "Else 'Unknown' ";
                    sSQL = sSQL + "end as 'DeviceType', ";
                    sSQL = sSQL + "'IMEI' as 'IMEI', ";
                    sSQL = sSQL + "WIRESKU.SystemSKU0 as 'MSSYSModel', ";
                    sSQL = sSQL + "CSP.Name0 as 'SecondModel', ";
                    sSQL = sSQL + "BIOS.ReleaseDate0 as 'BIOSDate' ";
                    sSQL = sSQL + "from ";
                    sSQL = sSQL + "dbo.v_R_System_Valid R ";
                    sSQL = sSQL + "left outer join dbo.v_GS_COMPUTER_SYSTEM CS on R.ResourceID = CS.ResourceID ";
                    sSQL = sSQL + "left outer join dbo.v_GS_COMPUTER_SYSTEM_PRODUCT CSP on R.ResourceID = CSP.ResourceID ";
                    sSQL = sSQL + "left outer join dbo.v_GS_SYSTEM_ENCLOSURE SE on R.ResourceID = SE.ResourceID ";
                    sSQL = sSQL + "left outer join dbo.v_GS_PC_BIOS BIOS on R.ResourceID = BIOS.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SN0 WIRESN on R.ResourceID = WIRESN.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SKU0 WIRESKU on R.ResourceID = WIRESKU.ResourceID ";
                    sSQL = sSQL + "Where ";
                    // Environment.MachineName is the local host's NetBIOS name; the sCollections
                    // argument plays no part in this query.
                    sSQL = sSQL + "R.Netbios_Name0 = '" + Environment.MachineName + "'";
                    sSQL = sSQL + sLegacyCE;
                    break;
                // Selects a single device by resource ID, the path GetComputerWarranty uses.
                case WarrantyScanType.RESOURCE_ID:
                    sSQL = sSQL + "Select Distinct ";
                    sSQL = sSQL + "R.ResourceID as 'ResourceID', ";
                    sSQL = sSQL + "R.Netbios_Name0 as 'ComputerName',  ";
                    sSQL = sSQL + "CS.Model0 as 'CS Model', ";
                    sSQL = sSQL + "CS.Manufacturer0 as 'CS Manufacturer', ";
                    sSQL = sSQL + "CSP.IdentifyingNumber0 as 'SN', ";
                    sSQL = sSQL + "WIRESN.SerialNumber0 as 'BBSN', ";
                    sSQL = sSQL + "Se.SerialNumber0 as 'ESN', ";
                    sSQL = sSQL + "BIOS.SerialNumber0 as 'BIOSSN', ";
                    sSQL = sSQL + "case R.Client_Type0 ";
                    sSQL = sSQL + "When 1 then 'Computer' ";
                    sSQL = sSQL + "Else 'Unknown' ";
                    sSQL = sSQL + "end as 'DeviceType', ";
                    sSQL = sSQL + "'IMEI' as 'IMEI', ";
                    sSQL = sSQL + "WIRESKU.SystemSKU0  as 'MSSYSModel', ";
                    sSQL = sSQL + "CSP.Name0 as 'SecondModel', ";
                    sSQL = sSQL + "BIOS.ReleaseDate0 as 'BIOSDate' ";
                    sSQL = sSQL + "from ";
                    sSQL = sSQL + "dbo.v_R_System_Valid R ";
                    sSQL = sSQL + "left outer join dbo.v_GS_COMPUTER_SYSTEM CS on R.ResourceID = CS.ResourceID ";
                    sSQL = sSQL + "left outer join dbo.v_GS_COMPUTER_SYSTEM_PRODUCT CSP on R.ResourceID = CSP.ResourceID ";
                    sSQL = sSQL + "left outer join dbo.v_GS_SYSTEM_ENCLOSURE SE on R.ResourceID = SE.ResourceID ";
                    sSQL = sSQL + "left outer join dbo.v_GS_PC_BIOS BIOS on R.ResourceID = BIOS.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SN0 WIRESN on R.ResourceID = WIRESN.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SKU0 WIRESKU on R.ResourceID = WIRESKU.ResourceID ";
                    sSQL = sSQL + "Where ";
                    // The ID is concatenated without quotes, so it must be numeric text.
                    // GetComputerWarranty supplies a uint in decimal form.
                    sSQL = sSQL + "R.ResourceID =" + sCollections;
                    sSQL = sSQL + sLegacyCE;
                    break;
                // Selects every member of the collection regardless of warranty state; it has no
                // WHERE clause.
                case WarrantyScanType.WIRE_SERVICE:
                    sSQL = sSQL + "Select Distinct ";
                    sSQL = sSQL + "R.ResourceID as 'ResourceID', ";
                    sSQL = sSQL + "R.Netbios_Name0 as 'ComputerName', ";
                    sSQL = sSQL + "CS.Model0 as 'CS Model', ";
                    sSQL = sSQL + "CS.Manufacturer0 as 'CS Manufacturer', ";
                    sSQL = sSQL + "CSP.IdentifyingNumber0 as 'SN', ";
                    sSQL = sSQL + "WIRESN.SerialNumber0 as 'BBSN', ";
                    sSQL = sSQL + "Se.SerialNumber0 as 'ESN', ";
                    sSQL = sSQL + "BIOS.SerialNumber0 as 'BIOSSN', ";
                    sSQL = sSQL + "Case R.Client_Type0 ";
                    sSQL = sSQL + "When 1 then 'Computer' ";
                    sSQL = sSQL + "Else 'Unknown' ";
                    sSQL = sSQL + "End As 'DeviceType', ";
                    sSQL = sSQL + "'IMEI' as 'IMEI', ";
                    sSQL = sSQL + "WIRESKU.SystemSKU0 as 'MSSYSModel', ";
                    sSQL = sSQL + "CSP.Name0 as 'SecondModel', ";
                    sSQL = sSQL + "BIOS.ReleaseDate0 as 'BIOSDate' ";
                    sSQL = sSQL + "from ";
                    sSQL = sSQL + "dbo.v_R_System_Valid R ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_COMPUTER_SYSTEM CS on R.ResourceID = CS.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_COMPUTER_SYSTEM_PRODUCT CSP on R.ResourceID = CSP.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_SYSTEM_ENCLOSURE SE on R.ResourceID = SE.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_PC_BIOS BIOS on R.ResourceID = BIOS.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SN0 WIRESN on R.ResourceID = WIRESN.ResourceID ";
                    sSQL = sSQL + "Left outer join dbo.v_GS_RalriLor_EI_WIRE_SKU0 WIRESKU on R.ResourceID = WIRESKU.ResourceID ";
                    sSQL = sSQL + "join dbo.v_FullCollectionMembership FCM on R.ResourceID = FCM.ResourceID and FCM.CollectionID in ('" + sCollections + "') ";
                    sSQL = sSQL + sLegacyCE;
                    break;
            }


            // Trace level logs the full SQL text, collection ID included.
            _logger.LogTrace("GetSQLQuery(): [{sSQL}]", sSQL);

            return sSQL;
        }

        #endregion




        #region Properties

        /// <summary>
        /// Tests whether the warranty view can be queried. The method is protected virtual, so a
        /// derived class can replace the check.
        /// </summary>
        protected virtual bool CheckForSQLView(string sqlServer, string sqlDatabase)
        {
            var sSQL = "Select ResourceID from v_R_Obvilix_EI_Warranty";
            // Open is outside the try, so an unreachable server or failed login throws to the
            // caller instead of returning false.
            using (var oCN =
                   new SqlConnection("Server=" + sqlServer + ";Database=" + sqlDatabase + _sqlConnectionOptions))
            {
                //Open the Connection
                 oCN.Open();
                 try
                 {
                     using var oCmd = new SqlCommand(sSQL, oCN) { CommandTimeout = _commandTimeout };



                     // Only whether the statement runs matters; no rows are read. Any command
                     // error, such as a missing view or a lack of permission, is reported as
                     // false.
                     oCmd.ExecuteNonQuery();
                 }
                 catch
                 {
                     return false;
                 }
            }

            _logger.LogDebug("CheckForSQLView(): V_R_Obvilix_EI_Warranty found");

            return true;
        }

        /// <summary>
        /// Runs the given query on one connection and turns each row into a WIREInputModel carrying
        /// version, flags and license. Any exception is logged as a warning and the rows read so
        /// far are returned, so callers cannot tell a failure from an empty result.
        /// </summary>
        protected virtual async Task<List<WIREInputModel>> PopulateWIREInput(
                                                             string sSQL,
                                                             string smsProvider,
                                                             string siteCode,
                                                             string sqlServer,
                                                             string sqlDatabase,
                                                             WarrantyScanType iType)
        {
            var oTimer = new Stopwatch();
            oTimer.Start();

            _logger.LogInformation("PopulateWIREInput(): Populating WireInput started");

            var oInput = new List<WIREInputModel>();
            var lServices = new List<string>();
            try
            {
                // The flags JSON is built once per call and shared by every row.
                var sFlags = CreateFlags(iType);


                using (var oCN = new SqlConnection("Server=" + sqlServer + ";Database=" + sqlDatabase + _sqlConnectionOptions))
                {
                    //Open the Connection
                    oCN.Open();

                    //Create our command
                    using var oCmd = new SqlCommand(sSQL, oCN) { CommandTimeout = _commandTimeout };
                    _logger.LogTrace(
                        "PopulateWIREInput(): Connection [{ConnectionString}] query [{sSQL}]",
                        oCN.ConnectionString, sSQL);


                    // Columns are read by the alias names from GetSQLQuery, such as "CS
                    // Manufacturer" and "MSSYSModel". A missing alias throws and ends reading
                    // through the outer catch.
                    using (var oRead = oCmd.ExecuteReader())
                    {


                        //Process our results, add them to our input class for processing.
                        while (oRead.Read())
                        {

                            var oItem = new WIREInputModel();

                            // A NULL column arrives as DBNull, whose ToString gives an empty
                            // string, so missing inventory values reach the model as empty
                            // strings.
                            if (oRead["ResourceID"].ToString() != null)
                            {
                                oItem.ResourceID = oRead["ResourceID"].ToString();

                                if (oRead["BBSN"].ToString() != null)
                                    oItem.BBSN = oRead["BBSN"].ToString();
                                else
                                    oItem.BBSN = "";

                                if (oRead["BIOSSN"].ToString() != null)
                                    oItem.BIOSSN = oRead["BIOSSN"].ToString();
                                else
                                    oItem.BIOSSN = "";

                                if (oRead["ESN"].ToString() != null)
                                    oItem.ESN = oRead["ESN"].ToString();
                                else
                                    oItem.ESN = "";

                                if (oRead["CS Manufacturer"].ToString() != null)
                                    oItem.Manufacturer = oRead["CS Manufacturer"].ToString();
                                else
                                    oItem.Manufacturer = "";

                                if (oRead["CS Model"].ToString() != null)
                                    oItem.Model = oRead["CS Model"].ToString();
                                else
                                    oItem.Model = "";

                                if (oRead["MSSYSModel"].ToString() != null)
                                    oItem.MSSysModel = oRead["MSSYSModel"].ToString();
                                else
                                    oItem.MSSysModel = "";

                                if (oRead["SecondModel"].ToString() != null)
                                    oItem.SecondModel = oRead["SecondModel"].ToString();
                                else
                                    oItem.SecondModel = "";

                                if (oRead["BIOSDate"].ToString() != null)
                                    oItem.BIOSDate = oRead["BIOSDate"].ToString();
                                else
                                    oItem.BIOSDate = "";

                                if (oRead["IMEI"].ToString() != null)
                                    oItem.IMEI = oRead["IMEI"].ToString();
                                else
                                    oItem.IMEI = "";

                                if (oRead["DeviceType"].ToString() != null)
                                    oItem.DeviceType = oRead["DeviceType"].ToString();
                                else
                                    oItem.DeviceType = "";

                                // Computer names are collected only for the debug log at the end
                                // of the method.
                                if (oRead["ComputerName"].ToString() != null)
                                    lServices.Add(oRead["ComputerName"].ToString());

                                oItem.WIR_Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                                oItem.Flags = sFlags;



                                // Licenses are fetched once for every row. Each license whose type
                                // includes the EndpointInsights flag overwrites oLM, so the last
                                // matching license wins.
                                try
                                {
                                    foreach (var license in await _licenseService.GetLicenses())
                                    {
                                        try
                                        {
                                            // HasFlag matches license types that combine
                                            // EndpointInsights with other flags.
                                            if (license.Data.LicenseType.HasFlag(LicenseType.EndpointInsights))
                                            {
                                                oItem.oLM = license;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            _logger.LogError(ex, "PopulateWIREInput(): Failed to copy license");
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A failure to fetch licenses still lets the row through, with
                                    // oLM left unset.
                                    _logger.LogWarning(e, "PopulateWIREInput(): Failed to GetObvilixLicenses");
                                }


                                // Rows are added in reader order, which sets the order in which
                                // GetWarrantyInformation posts them.
                                oInput.Add(oItem);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Catches connection, command and reading errors alike; nothing is rethrown.
                _logger.LogWarning(e, "PopulateWIREInput(): Error in querying for WIRE info: ");
            }

            oTimer.Stop();
            _logger.LogDebug(
                "PopulateWIREInput(): Populating WireInput Complete: {WireRunTime} seconds with {wireCount} results",
                oTimer.Elapsed.TotalSeconds, oInput.Count);
            // Names are joined with commas, so the log line grows with the result set.
            _logger.LogDebug("PopulateWIREInput(): Found Computers: {computernames}", string.Join(",", lServices.ToArray()));

            return oInput;
        }

        /// <summary>
        /// Serializes the scan type and two fixed "0" flags. For example, WIRE_SERVICE gives
        /// {"ScanType":"WIRE_SERVICE","DellShip":"0","Updater":"0"}, with keys taken from the Flags
        /// property names in declaration order.
        /// </summary>
        private string CreateFlags(WarrantyScanType iType)
        {
            var sUpdater = "0";

            var sDellShip = "0";

            var oFlags = new Flags() { ScanType = iType.ToString(), DellShip = sDellShip, Updater = sUpdater };

            return JsonConvert.SerializeObject(oFlags);
        }

        /// <summary>
        /// Posts one input as JSON and returns the parsed reply. It starts from the defaults, so an
        /// empty body or any exception yields a placeholder output with DataSourceCheck 102 instead
        /// of throwing.
        /// </summary>
        private async Task<WIREOutputModel> SendWarrantyInfo(string siteCode, string smsProvider, WIREInputModel oInput)
        {
            _logger.LogTrace(
                "SendWarrantyInfo(): Sending Wireoutput started: {resourceID}", oInput.ResourceID);
            var oOutput = new WIREOutputModel();
            oOutput = SetOutputDefaults(oInput);

            try
            {
                // A new HttpClient is created and disposed for each device.
                using var oClient = new HttpClient();

                // The whole input model, license and flags included, is serialized with
                // Newtonsoft's default settings.
                var serializedData = JsonConvert.SerializeObject(oInput);

                using var oContent = new StringContent(serializedData, Encoding.UTF8, "application/json");

                //Submit to WIRE Service
                using var oResponse = await oClient.PostAsync(sURL, oContent);
                // The HTTP status code is not checked; any response with a non-empty body is
                // deserialized.
                if (oResponse.Content != null)
                {
                    var sContent = await oResponse.Content.ReadAsStringAsync();
                    if (string.IsNullOrEmpty(sContent))
                    {
                        _logger.LogError("SendWarrantyInfo(): API returned a null value");
                        return oOutput;
                    }

                    oOutput = JsonConvert.DeserializeObject<WIREOutputModel>(sContent);
                    // ResourceID is overwritten with the input's, so the DDR and return value
                    // carry the ConfigMgr ID whatever the reply contains.
                    oOutput.ResourceID = oInput.ResourceID;
                    return oOutput;
                }
            }
            catch (Exception e)
            {
                _logger.LogWarning(e,
                    "SendWarrantyInfo(): Error in SendWarrantyInfo for ResourceID: {resourceId}; Manufacturer: {Manufacturer}; Serial Numbers: {BBSN},  {ESN},  {BIOSSN}; Model: {Model} ",
                    oInput.ResourceID, oInput.Manufacturer, oInput.BBSN, oInput.ESN, oInput.BIOSSN, oInput.Model);
                return oOutput;
            }

            // Reached only when the response has no Content object; this returns a fresh model
            // without the placeholder defaults.
            return new WIREOutputModel();
        }

        /// <summary>
        /// Placeholder output for a device with no usable reply. DataSourceCheck 102 is above both
        /// the 99 threshold in the scan counters and the 100 threshold that adds "Pending service".
        /// Identity fields are copied from the input, with the BIOS serial as SerialNumber, and
        /// text fields set to "n/a".
        /// </summary>
        private WIREOutputModel SetOutputDefaults(WIREInputModel oInput)
        {
            return new WIREOutputModel
            {
                DataSourceCheck = 102,
                ResourceID = oInput.ResourceID,
                SerialNumber = oInput.BIOSSN,
                Model = oInput.Model,
                Manufacturer = oInput.Manufacturer,
                Description = "n/a",
                HWDeliverables = "n/a",
                HWService = "n/a",
                HWServiceLevel = "n/a",
                HWEndDate = "1980-01-02",
                HWStartDate = "1980-01-01",
                Line = "n/a",
                VPC = "0",
                Method = "0"
            };
        }


        /// <summary>
        /// Looks up the device's resource ID by name through WQL, then delegates to
        /// GetComputerWarranty. A name with no match, or a ResourceId that is not a uint, throws
        /// ArgumentException.
        /// </summary>
        public async Task<WIREOutputModel> GetComputerWarrantyByComputerName(
                                               string computerName,
                                               string smsProvider,
                                               string siteCode)
        {
            // The scope is disposed when the method returns, so it covers the nested
            // GetComputerWarranty logging as well.
            using var logScope = _logger.BeginScope("GetComputerWarrantyByComputerName");

            var session = GetSession(smsProvider, siteCode);

            // Escapes the name for a WQL string literal. Backslashes are doubled first so the
            // backslashes added before quotes are not doubled again; for example, PC'01 becomes
            // PC\'01. A null name passes through as null and matches nothing useful.
            var escapedName = computerName?.Replace("\\", "\\\\").Replace("'", "\\'");
            var queryResults = session.QueryInstances($"SELECT SMS_R_System.ResourceID FROM SMS_R_System WHERE Name = '{escapedName}'");

            // Only the first instance is used. The pattern match requires a boxed uint; any other
            // type falls through to the not-found exception.
            if (queryResults.Any() && queryResults.First()["ResourceId"]?.Value is uint resourceId)
            {
                _logger.LogDebug("Located {ComputerName} in {SmsProvider} ({SiteCode}), running GetComputerWarranty with resource ID {ResourceId}", computerName, smsProvider, siteCode, resourceId);
                return await GetComputerWarranty(smsProvider, siteCode, resourceId);
            }

            _logger.LogDebug("Unable to find {ComputerName} in {SmsProvider} ({SiteCode})", computerName, smsProvider, siteCode);

            // Abort, we didn't find the machine named by the user, no point in continuing.
            throw new ArgumentException($"Unable to locate device with name '{computerName}' in ConfigMgr.");
        }

        /// <summary>
        /// Scans a single device by resource ID and returns its warranty output after writing the
        /// DDR. Unlike the batch scan, it does not check that the warranty view exists, and it
        /// throws when no input row can be built.
        /// </summary>
        public async Task<WIREOutputModel> GetComputerWarranty(
                                           string smsProvider,
                                           string siteCode,
                                           uint resourceID)
        {
            _logger.LogDebug("GetComputerWarranty(): {ResourceId}", resourceID);

            // The server and database are resolved the same way as in GetWarrantyInformation: the
            // service connection first, then provider host and CM_<siteCode>.
            var smsServiceConnection = await _serviceConnectionProvider.GetMemcmServiceConnection(smsProvider, siteCode);
            var sqlServer = smsServiceConnection.SqlServer;
            var sqlDatabase = smsServiceConnection.Database;
            if (string.IsNullOrEmpty(sqlServer) || string.IsNullOrEmpty(sqlDatabase))
            {
                sqlServer = smsProvider;
                sqlDatabase = $"CM_{siteCode}";
                _logger.LogDebug(
                                           "GetComputerWarranty(): CM SQL Server and SQL Database Settings are not configured. Attempting to automatically derive these parameters using SMS Provider and Site Code. This will only work with a SQL Database local to your SMS Provider.");
            }


            _logger.LogDebug("GetComputerWarranty(): {SqlServer} - {SqlDatabase}", sqlServer, sqlDatabase);


            // Any uint is at most 10 decimal digits (4294967295), so its text always passes the
            // sanitizer's length and character checks.
            var sqlQuery = GetSQLQuery(resourceID.ToString(), WarrantyScanType.RESOURCE_ID);

            var oInputs = await PopulateWIREInput(sqlQuery, smsProvider, siteCode, sqlServer, sqlDatabase, WarrantyScanType.RESOURCE_ID);

            // An empty list covers both an unknown resource ID and a SQL error swallowed inside
            // PopulateWIREInput.
            if (!oInputs.Any())
            {
                _logger.LogWarning("GetComputerWarranty(): Attempt to build out WIRE inputs for resource ID {ResourceId} from {SqlServer} failed", resourceID, sqlServer);

                // Abort, we didn't find the machine the user was interested in
                throw new ArgumentException($"Unable to locate device with resource ID {resourceID} in ConfigMgr SQL database {sqlServer}.");
            }

            // If the query returns several rows, each is posted and written as a DDR, and the last
            // output is the one returned.
            WIREOutputModel oOutput = new WIREOutputModel();

            //expecting a single device to be returned
            foreach (var oInput in oInputs)
            {
                _logger.LogInformation(
                    "GetComputerWarranty(): Sending  {Manufacturer}, with the following three SNs, MSSysModel and  model {BIOSSN}, {BBSN}, {ESN}, {MSSysModel}, {Model} ",
                    oInput.Manufacturer, oInput.BIOSSN, oInput.BBSN, oInput.ESN, oInput.MSSysModel, oInput.Model);

                //Send it to the WIRE Function
                oOutput = await SendWarrantyInfo(siteCode, smsProvider, oInput);

                _logger.LogDebug(
                    "GetComputerWarranty(): Warranty Details returned for {SerialNumber}: {DataSourceCheck}, {WarrantyEndDate}, {WarrantyStartDate}",
                    oOutput.SerialNumber,
                    oOutput.DataSourceCheck,
                    oOutput.HWEndDate, oOutput.HWStartDate);

                //Create/Update Class and Instance
                await ConfigMgrDDR.CreateWarrantyDDR(oOutput, siteCode, _sessionProvider, smsProvider, _logger);
            }


            // Only values above 100 are flagged here, while the batch scan counts anything above
            // 99 as not validated. For example, the default 102 with Description "n/a" becomes
            // "Pending service", and 101 with "Extended" becomes "Extended; Pending service".
            if (oOutput.DataSourceCheck > 100)
                oOutput.Description = (string.IsNullOrWhiteSpace(oOutput.Description) || oOutput.Description.Equals("n/a", StringComparison.OrdinalIgnoreCase))
                    ? "Pending service"
                    : oOutput.Description + "; Pending service";

            _logger.LogTrace("GetComputerWarranty(): return {oOutput}", oOutput.ResourceID);

            return oOutput;
        }
        /// <summary>
        /// Returns device totals for a fixed collection ID: all members, members with a warranty
        /// row below 100, members with a warranty row above 99, and the remainder without a row.
        /// The SQL location comes from plugin settings here, not from the service connection.
        /// </summary>
        public async Task<DeviceCountOuput> GetDeviceCount(string smsProvider, string siteCode)
        {
            var oOutput = new DeviceCountOuput();

            // The two keys are spelled "SqlServer" and "SQLDatabase"; a lookup that yields an
            // empty value triggers the same CM_<siteCode> fallback.
            var sqlServer = await _settingProvider.GetSetting("EndpointInsights", "SqlServer");
            var sqlDatabase = await _settingProvider.GetSetting("EndpointInsights", "SQLDatabase");

            if (string.IsNullOrEmpty(sqlServer) || string.IsNullOrEmpty(sqlDatabase))
            {
                sqlServer = smsProvider;
                sqlDatabase = $"CM_{siteCode}";
                _logger.LogDebug(
                    "GetDeviceCount(): CM SQL Server [{sqlServer}] and SQL Database [{sqlDatabase}] Settings are not configured. Attempting to automatically derive these parameters using SMS Provider and Site Code. This will only work with a SQL Database local to your SMS Provider.",
                    sqlServer, sqlDatabase);
            }


            var sSQL = "";

            // Each count runs in its own try and opens its own connection through QueryResult, so
            // one failing query sets only that figure to 0.
            try
            {
                sSQL = "Select count(FCM.ResourceID) as 'Total' from " +
                       "dbo.v_FullCollectionMembership FCM where fcm.CollectionID = 'SMSDM003'";
                oOutput.DeviceTotal = QueryResult(sSQL, sqlServer, sqlDatabase);
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "GetDeviceCount(): Error when selecting DeviceTotal");
                oOutput.DeviceTotal = 0;
            }

            try
            {
                sSQL = "Select count(WIR.ResourceID) as 'Total' from " +
                       "dbo.v_FullCollectionMembership FCM join dbo.v_R_Obvilix_EI_Warranty WIR on FCM.ResourceID = WIR.ResourceID0 " +
                       "where fcm.CollectionID = 'SMSDM003' and WIR.DataSourceCheck0 < 100";
                oOutput.WIRETotal = QueryResult(sSQL, sqlServer, sqlDatabase);
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "GetDeviceCount(): Error when selecting WIRETotal");
                oOutput.WIRETotal = 0;
            }

            try
            {
                sSQL = "Select count(WIR.ResourceID) as 'RetryTotal' from " +
                       "dbo.v_FullCollectionMembership FCM join dbo.v_R_Obvilix_EI_Warranty WIR on FCM.ResourceID = WIR.ResourceID0 " +
                       "where fcm.CollectionID = 'SMSDM003' and WIR.DataSourceCheck0 > 99";
                oOutput.RetryTotal = QueryResult(sSQL, sqlServer, sqlDatabase);
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "GetDeviceCount(): Error when selecting RetryTotal");
                oOutput.RetryTotal = 0;
            }

            // Derived as DeviceTotal - (WIRETotal + RetryTotal). For example, 1000 - (700 + 50)
            // gives 250. If only DeviceTotal failed, the result is negative, such as 0 - 750 =
            // -750.
            oOutput.NoWIRETotal = oOutput.DeviceTotal - (oOutput.WIRETotal + oOutput.RetryTotal);
            return oOutput;
        }

        /// <summary>
        /// Runs a scalar-style query and parses the first column of the last row as an int. No rows
        /// leaves 0. Connection, command and parse errors are not caught here; they propagate to
        /// the caller.
        /// </summary>
        public int QueryResult(string sSQL, string sqlServer, string sqlDatabase)
        {
            var Count = 0;
            using (var oCN =
                   new SqlConnection("Server=" + sqlServer + ";Database=" + sqlDatabase + _sqlConnectionOptions))
            {
                //Open the Connection
                oCN.Open();

                //Create our command
                using (var oCmd = new SqlCommand(sSQL, oCN) { CommandTimeout = _commandTimeout })
                {
                    _logger.LogTrace("QueryResult(): Connection [{ConnectionString}] query [{sSQL}]", oCN.ConnectionString, sSQL);

                    using (var oRead = oCmd.ExecuteReader())
                    {
                        //Process our results, add them to our input class for processing.
                        while (oRead.Read())
                        {
                            if (oRead[0].ToString() != null)
                            {
                                // A count(...) query returns exactly one row, so this runs once. A
                                // NULL value would give an empty string and int.Parse would throw
                                // FormatException.
                                Count = int.Parse(oRead[0].ToString());
                            }
                        }
                    }
                }
            }

            return Count;
        }

       

        /// <summary>
        /// Lists warranty rows created in the last week for members of the fixed collection, sorted
        /// by age in days and then by device name. Errors are logged, and whatever rows were read
        /// are returned.
        /// </summary>
        public async Task<IEnumerable<RecentDevices>> GetRecentDevicesScanned(string smsProvider, string siteCode)
        {
            var RecentDevices = new List<RecentDevices>();

            var sqlServer = await _settingProvider.GetSetting("EndpointInsights", "SqlServer");
            var sqlDatabase = await _settingProvider.GetSetting("EndpointInsights", "SQLDatabase");

            if (string.IsNullOrEmpty(sqlServer) || string.IsNullOrEmpty(sqlDatabase))
            {
                sqlServer = smsProvider;
                sqlDatabase = "CM_" + siteCode;
                _logger.LogDebug(
                    "GetRecentDevicesScanned(): CM SQL Server [{sqlServer}] and SQL Database [{sqlDatabase}] Settings are not configured. Attempting to automatically derive these parameters using SMS Provider and Site Code. This will only work with a SQL Database local to your SMS Provider.",
                    sqlServer, sqlDatabase);
            }
            // datediff(dd, ...) counts midnight boundaries crossed, so < 8 keeps rows created
            // today through seven day boundaries ago. "Order by 1,2" sorts by the age column, then
            // by Device.
            var sSQL = "Select " +
                       "datediff(dd, WIR.Creation_Date0, getdate()) as 'Sortoder', " +
                       "R.Netbios_Name0 as 'Device', " +
                       "WIR.Manufacturer0 as 'Manufacturer', " +
                       "WIR.Model0 as 'Model', " +
                       "WIR.SerialNumber0 as 'SerialNumber', " +
                       "WIR.HWEndDate0 as 'EndDate', " +
                       "WIR.Line0 as 'Line', " +
                       "WIR.Creation_Date0 as 'Inventorydate'" +
                       "from dbo.v_r_system r " +
                       "join dbo.v_R_Obvilix_EI_Warranty WIR on r.ResourceID = WIR.ResourceID0 " +
                       "join  dbo.v_FullCollectionMembership FCM on r.ResourceID = FCM.ResourceID and FCM.CollectionID = 'SMSDM003' " +
                       "where datediff(dd, WIR.Creation_Date0, getdate()) < 8 " +
                       "Order by 1,2";

            // StartNew already starts the timer, so the following Start call has no effect.
            var queryTimer = Stopwatch.StartNew();
            queryTimer.Start();

            _logger.LogDebug("GetRecentDevicesScanned(): Starting Completed device query");

            try
            {
                using (var oCN =
                       new SqlConnection("Server=" + sqlServer + ";Database=" + sqlDatabase + _sqlConnectionOptions))
                {
                    //Open the Connection
                    oCN.Open();
                    //Create our command
                    using (var oCmd = new SqlCommand(sSQL, oCN) { CommandTimeout = _commandTimeout })
                    {
                        _logger.LogTrace(
                            "GetRecentDevicesScanned(): Connection [{ConnectionString}] query [{sSQL}]", oCN.ConnectionString, sSQL);

                        using (var oRead = oCmd.ExecuteReader())
                        {
                            //Process our results, add them to our input class for processing.
                            while (oRead.Read())
                            {
                                var oItem = new RecentDevices();


                                if (oRead["Device"].ToString() != null)
                                {
                                    oItem.DeviceName = oRead["Device"].ToString();
                                }

                                if (oRead["Manufacturer"].ToString() != null)
                                {
                                    oItem.Manufacturer = oRead["Manufacturer"].ToString();
                                }

                                if (oRead["Model"].ToString() != null)
                                {
                                    oItem.Model = oRead["Model"].ToString();
                                }

                                if (oRead["SerialNumber"].ToString() != null)
                                {
                                    oItem.SerialNumber = oRead["SerialNumber"].ToString();
                                }

                                if (oRead["EndDate"].ToString() != null)
                                {
                                    oItem.HWEndDate = oRead["EndDate"].ToString();
                                }


                                if (oRead["Inventorydate"].ToString() != null)
                                {
                                    // SqlDataReader falls back to a case-insensitive name match
                                    // when no exact match exists, so "InventoryDate" resolves to
                                    // the 'Inventorydate' alias.
                                    oItem.InventoryDate = oRead["InventoryDate"].ToString();
                                }

                                RecentDevices.Add(oItem);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure part way through returns the devices already read, not an empty list.
                _logger.LogWarning(e, "Error when collecting Devices in Last 7 days: ");
            }

            queryTimer.Stop();


            _logger.LogDebug(
                "GetRecentDevicesScanned(): Device completed in {queryRunTime} seconds with {queryReturnCount} results.",
                queryTimer.Elapsed.TotalSeconds, RecentDevices.Count);

            return RecentDevices;
        }
        /// <summary>
        /// Counts warranty rows per manufacturer across all systems, with no collection filter,
        /// ordered by manufacturer name. Errors are logged and the counts read so far are returned.
        /// </summary>
        public async Task<IEnumerable<ManufacturerCounts>> GetManufacturerCounts(string smsProvider, string siteCode)
        {
            var ManufacturerCount = new List<ManufacturerCounts>();

            var sqlServer = await _settingProvider.GetSetting("EndpointInsights", "SqlServer");
            var sqlDatabase = await _settingProvider.GetSetting("EndpointInsights", "SQLDatabase");

            if (string.IsNullOrEmpty(sqlServer) || string.IsNullOrEmpty(sqlDatabase))
            {
                sqlServer = smsProvider;
                sqlDatabase = "CM_" + siteCode;
                _logger.LogDebug(
                    "GetManufacturerCounts(): CM SQL Server [{sqlServer}] and SQL Database [{sqlDatabase}] Settings are not configured. Attempting to automatically derive these parameters using SMS Provider and Site Code. This will only work with a SQL Database local to your SMS Provider.",
                    sqlServer, sqlDatabase);
            }

            // NULL manufacturers form their own group, which arrives as an empty Manufacturer
            // string.
            var sSQL = "Select WIR.Manufacturer0 as 'Manufacturer', count(*) as 'total' " +
                       "from dbo.v_R_System R " +
                       "join dbo.v_R_Obvilix_EI_Warranty WIR on R.ResourceID = WIR.ResourceID0 " +
                       "group by WIR.Manufacturer0 Order by WIR.Manufacturer0";

            var queryTimer = Stopwatch.StartNew();
            queryTimer.Start();

            _logger.LogDebug("GetManufacturerCounts(): Starting Manufacturer count query");

            try
            {
                using (var oCN =
                       new SqlConnection("Server=" + sqlServer + ";Database=" + sqlDatabase + _sqlConnectionOptions))
                {
                    //Open the Connection
                    oCN.Open();

                    //Create our command
                    using (var oCmd = new SqlCommand(sSQL, oCN) { CommandTimeout = _commandTimeout })
                    {
                        _logger.LogTrace(
                            "GetManufacturerCounts(): Connection [{connectionString}] query [{sSQL}]", oCN.ConnectionString, sSQL);

                        using (var oRead = oCmd.ExecuteReader())
                        {
                            //Process our results, add them to our input class for processing.
                            while (oRead.Read())
                            {
                                var oItem = new ManufacturerCounts();

                                if (oRead["Manufacturer"].ToString() != null)
                                {
                                    oItem.Manufacturer = oRead["Manufacturer"].ToString();
                                }

                                if (oRead["total"].ToString() != null)
                                {
                                    // count(*) is never NULL, so the parse receives digits.
                                    oItem.DeviceTotal =
                                        int.Parse(oRead["total"].ToString());
                                }

                                ManufacturerCount.Add(oItem);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "Error when collecting Manufacturer counts: ");
            }

            queryTimer.Stop();
            _logger.LogDebug(
                "GetManufacturerCounts(): Get Manufacturer completed in {QueryRunTime} seconds with {queryReturnCount} results.",
                queryTimer.Elapsed.TotalSeconds, ManufacturerCount.Count);

            return ManufacturerCount;
        }


        /// <summary>
        /// Returns warranty rows with VPC0 = 0 whose end date falls between now and now plus
        /// daysToExpiry days. With the default of 120, an end date 90 days out is included, while
        /// one 150 days out or already past is not. Connection failures are logged and rethrown.
        /// </summary>
        public IEnumerable<WIREOutputModel> GetDevicesWithWarrantyExpiringSoon(string smsProvider, string siteCode, int daysToExpiry = 120)
        {
             _logger.LogInformation("GetDevicesWithWarrantyExpiringSoon(): SMS Provider: {smsProvider}, Site Code: {siteCode}, Days to Expire: {daysToExpiry}",
                                                                             smsProvider, siteCode, daysToExpiry);

            IDbConnection dbConnection;

            try
            {
                // Blocks on the asynchronous factory. GetAwaiter().GetResult() rethrows the
                // original exception rather than wrapping it in an AggregateException.
                dbConnection = _configMgrDbConnectionFactoryEi.Create(smsProvider, siteCode, _serviceConnectionProvider).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "GetDevicesWithWarrantyExpiringSoon(): Failed to create SQL connection for SMS Provider: {smsProvider}, Site Code: {siteCode}",
                                                                               smsProvider, siteCode);
                // Bare throw keeps the original stack trace after logging.
                throw;
            }

            // Columns are aliased to WIREOutputModel property names, because Dapper maps results
            // by column name. ISNULL turns missing text into "n/a" to match the placeholder
            // outputs.
            var query = @"
                Select 
	                RS.ResourceID,
	                ISNULL(SerialNumber0,'n/a') AS 'SerialNumber',
	                ISNULL(Description0,'n/a') AS 'Description',
	                ISNULL(Model0,'n/a') AS 'Model',
	                ISNULL(Manufacturer0,'n/a') AS 'Manufacturer',
	                DataSourceCheck0 AS 'DataSourceCheck',
	                HWEndDate0 AS 'HWEndDate',
	                HWStartDate0 AS 'HWStartDate',
	                HWDeliverables0 AS 'HWDeliverables',
	                HWService0 AS 'HWService',
	                HWServiceLevel0 AS 'HWServiceLevel',
	                HWStatus0 AS 'HWStatus',
	                ISNULL(Line0,'n/a') AS 'Line',
	                VPC0 AS 'VPC'
                From v_R_System RS
                JOIN v_R_Obvilix_EI_Warranty EIW on RS.ResourceID = EIW.ResourceID0
                Where
                    VPC0 = 0
                    and HWEndDate0 between getdate() and dateadd(Day, @DaysToExpiry, getdate())
                  Order by HWEndDate0 ASC
            ";

            // The day count is sent as the @DaysToExpiry parameter rather than concatenated. With
            // Dapper's default buffering, all rows are read before the method returns.
            var result = dbConnection.Query<WIREOutputModel>(query, new { DaysToExpiry = daysToExpiry });

            _logger.LogInformation("GetDevicesWithWarrantyExpiringSoon(): Completed");

            return result;
        }

        #endregion
        #region helpers
        /// <summary>
        /// Checks a collection ID or resource ID before it is concatenated into SQL. It returns the
        /// trimmed text, or "" to signal rejection, which GetSQLQuery treats as invalid. For
        /// example, " ABC00010 " becomes "ABC00010", while "ABC 1" or "A';" is rejected. Input must
        /// not be null, since Trim is called first.
        /// </summary>
        private string CMResourceAndCollectionSanitizeSqlParameter(string input)
        {
            // Length is measured after trimming, so leading and trailing spaces do not count
            // toward the 10 characters.
            const int maxLength = 10;

            input = input.Trim(); // Remove any leading or trailing spaces
            if (input.Length > maxLength)
            {
                _logger.LogError("CMResourceAndCollectionSanitizeSqlParameter(): [{input}] Input parameter is longer than {maxLength} characters.", input, maxLength);
                return "";
            }

            // The space test applies after trimming, so it rejects only interior spaces. A single
            // quote, semicolon or space anywhere causes rejection.
            if (input.Contains("'") || input.Contains(";") || input.Contains(" "))
            {
                _logger.LogError("CMResourceAndCollectionSanitizeSqlParameter(): [{input}] Input parameter Contains Illegal Characters.", input);
                return "";
            }


            return input;
        }


        /// <summary>
        /// Payload sent as the Flags JSON string. Its property names become the JSON keys, so
        /// renaming one changes what the warranty service receives.
        /// </summary>
        public class Flags
        {
            public string ScanType { get; set; }
            public string DellShip { get; set; }
            public string Updater { get; set; }
        }
        #endregion



    }
}
