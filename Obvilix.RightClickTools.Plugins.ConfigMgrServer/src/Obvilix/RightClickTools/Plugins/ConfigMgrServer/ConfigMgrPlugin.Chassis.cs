/*
 * Collects chassis (system enclosure) inventory for Configuration Manager clients and streams it
 * to a caller-supplied callback as batches of ObvilixResult. GetChassisInformation picks its
 * source from the service connection for the provider and site: with no SQL server or database
 * name it queries over a CIM session with WQL, otherwise it reads the site database views using
 * integrated Windows security. Both paths can narrow the rows to the members of one collection.
 * The WQL path converts each instance field by field, using ToChassisTypes to reduce the
 * chassis-type value to one enum value, while the SQL path hands the data reader to
 * DataReaderMapToList. The returned list is always empty, so data reaches the caller only through
 * the callback.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    /// <summary>
    /// Implementation of IConfigMgrServerPlugin.
    /// </summary>
    public partial class ConfigMgrPlugin : IConfigMgrServerPlugin, IObvilixServerPluginInterface
    {
        /// <summary>
        /// Retrieves information about the chassis from the Configuration Manager database.
        /// </summary>
        /// <param name="smsProvider">The SMS provider.</param>
        /// <param name="siteCode">The site code.</param>
        /// <param name="collectionId">The ID of the collection to filter on.</param>
        /// <param name="callback">The callback to invoke with batches of results.</param>
        /// <returns>Returns an empty collection; the results are delivered through the callback.</returns>
        public async Task<IEnumerable<SMS_G_SYSTEM_SYSTEM_ENCLOSURE>> GetChassisInformation(string smsProvider, string siteCode, IGenericCallback<SMS_G_SYSTEM_SYSTEM_ENCLOSURE> callback, string collectionId = "")
        {
            _logger.LogInformation($"START GetChassisInformation");

            // results is the pending batch shared by both paths; it is handed to the callback and
            // then cleared for reuse. count includes failures as well as successes and decides
            // when a batch is flushed.
            var results = new List<ObvilixResult>();
            var count = 0;

            // The connection data decides the path: an empty SqlServer or Database sends the call
            // to WQL, and only when both are present does it go to SQL.
            var memcmDatabaseData = await _serviceConnectionProvider.GetMemcmServiceConnection(smsProvider, siteCode);
            var sqlDatabase = memcmDatabaseData.Database;
            var sqlServer = memcmDatabaseData.SqlServer;

            // Get it using WQL
            if (string.IsNullOrEmpty(sqlServer) || string.IsNullOrEmpty(sqlDatabase))
            {
                IObvilixCimSession session = GetSession(smsProvider, siteCode);

                string wql = @"select 
                                     ResourceID
                                    ,GroupID
                                    ,RevisionID
                                    ,TimeStamp
                                    ,AudibleAlarm
                                    ,BreachDescription
                                    ,CableManagementStrategy
                                    ,Caption
                                    ,ChassisTypes
                                    ,CurrentRequiredOrProduced
                                    ,Description
                                    ,HeatGeneration
                                    ,HotSwappable
                                    ,InstallDate
                                    ,LockPresent
                                    ,Manufacturer
                                    ,Model
                                    ,Name
                                    ,NumberOfPowerCords
                                    ,OtherIdentifyingInfo
                                    ,PartNumber
                                    ,PoweredOn
                                    ,Removable
                                    ,SecurityBreach
                                    ,SecurityStatus
                                    ,SerialNumber
                                    ,ServiceDescriptions
                                    ,ServicePhilosophy
                                    ,SKU
                                    ,SMBiosAssetTag
                                    ,Status
                                    ,Tag
                                    ,TypeDescriptions
                                    ,Version
                                    ,VisibleAlarm
                                from sms_g_system_system_enclosure";

                // The query returns every enclosure instance at the site; any collection filter is
                // applied afterwards in memory, not inside this WQL.
                var wqlCol = session.QueryInstances(wql);

                _logger.LogInformation($"WQL GetChassisInformation sms_g_system_system_enclosure count : ({wqlCol.Count()})");

                if (wqlCol != null)
                {
                    if (wqlCol.Any())
                    {
                        // A null or empty collectionId means no filtering at all.
                        if (!string.IsNullOrEmpty(collectionId))
                        {
                            // Backslashes are doubled first and then each single quote gets a
                            // backslash, so the value stays inside the quoted WQL string; for
                            // example AB'C becomes AB\'C. Doing the quote step first would double
                            // the backslash it had just added.
                            var escapedCollectionId = collectionId.Replace("\\", "\\\\").Replace("'", "\\'");
                            var collectionQuery = $@"select sms_fullcollectionmembership.resourceid
                            from sms_fullcollectionmembership where collectionid = '{escapedCollectionId}'";

                            var collectionResults = session.QueryInstances(collectionQuery);

                            // If the membership query yields nothing, wqlCol is left unchanged and
                            // every enclosure is converted.
                            if ((collectionResults != null) && collectionResults.Any())
                            {
                                _logger.LogInformation($"WQL GetChassisInformation collections by collection id ({collectionId}) count : ({collectionResults.Count()})");
                                // Inner join on the ResourceID values that keeps only the
                                // enclosure instance; an enclosure is yielded once per matching
                                // membership row and dropped when it has none. The join is
                                // deferred, so it runs again on each enumeration, including the
                                // Count() in the next log line and the conversion loop.
                                wqlCol = wqlCol.Join(collectionResults, outer => outer["ResourceID"].Value, inner => inner["ResourceID"].Value,
                                                            (l, r) => l);

                                _logger.LogInformation($"WQL GetChassisInformation sms_g_system_system_enclosure filtered by collection id ({collectionId}) count : ({wqlCol.Count()})");
                            }
                        }

                        try
                        {
                            foreach (var instance in wqlCol)
                            {
                                try
                                {
                                    // Each property is read with as, so a value that is missing or
                                    // boxed as another type (an int where uint? is expected, say)
                                    // becomes null instead of throwing. ToChassisTypes, by
                                    // contrast, converts the value and can throw.
                                    results.Add(ObvilixResult.Success(new SMS_G_SYSTEM_SYSTEM_ENCLOSURE
                                    {

                                        AudibleAlarm = instance["AudibleAlarm"]?.Value as uint?,
                                        BreachDescription = instance["BreachDescription"]?.Value as string,
                                        CableManagementStrategy = instance["CableManagementStrategy"]?.Value as string,
                                        VisibleAlarm = instance["VisibleAlarm"]?.Value as uint?,
                                        Caption = instance["Caption"]?.Value as string,
                                        CurrentRequiredOrProduced = instance["CurrentRequiredOrProduced"]?.Value as uint?,
                                        GroupID = instance["GroupID"]?.Value as uint?,
                                        ChassisTypes = ToChassisTypes(instance["ChassisTypes"]?.Value),
                                        Manufacturer = instance["Manufacturer"]?.Value as string,
                                        ResourceID = instance["ResourceID"]?.Value as uint?,
                                        RevisionID = instance["RevisionID"]?.Value as uint?,
                                        SerialNumber = instance["SerialNumber"]?.Value as string,
                                        SMBiosAssetTag = instance["SMBiosAssetTag"]?.Value as string,
                                        Tag = instance["Tag"]?.Value as string,
                                        Description = instance["Description"]?.Value as string,
                                        HeatGeneration = instance["HeatGeneration"]?.Value as uint?,
                                        HotSwappable = instance["HotSwappable"]?.Value as uint?,
                                        InstallDate = instance["InstallDate"]?.Value as DateTime?,
                                        LockPresent = instance["LockPresent"]?.Value as uint?,
                                        Model = instance["Model"]?.Value as string,
                                        Name = instance["Name"]?.Value as string,
                                        NumberOfPowerCords = instance["NumberOfPowerCords"]?.Value as uint?,
                                        OtherIdentifyingInfo = instance["OtherIdentifyingInfo"]?.Value as string,
                                        PartNumber = instance["PartNumber"]?.Value as string,
                                        PoweredOn = instance["PoweredOn"]?.Value as uint?,
                                        Removable = instance["Removable"]?.Value as uint?,
                                        SecurityBreach = instance["SecurityBreach"]?.Value as uint?,
                                        SecurityStatus = instance["SecurityStatus"]?.Value as uint?,
                                        ServiceDescriptions = instance["ServiceDescriptions"]?.Value as string,
                                        ServicePhilosophy = instance["ServicePhilosophy"]?.Value as string,
                                        SKU = instance["SKU"]?.Value as string,
                                        Status = instance["Status"]?.Value as string,
                                        TimeStamp = instance["TimeStamp"]?.Value as DateTime?,
                                        TypeDescriptions = instance["TypeDescriptions"]?.Value as string,
                                        Version = instance["Version"]?.Value as string

                                    }));

                                    count++;
                                }
                                catch (Exception ex)
                                {
                                    // A failing instance becomes a Failure entry and still counts
                                    // toward the batch, so one bad instance does not end the loop.
                                    results.Add(ObvilixResult.Failure(ex));
                                    count++;
                                }

                                // Flushes after the 10th, 20th and so on: with 23 instances the
                                // callback gets 10, then 10, and the last 3 go out in the final
                                // flush below. The same list object is cleared right after each
                                // call, so the callback must be done with it before it returns.
                                if ((count % 10 == 0) && (count > 0))
                                {
                                    await callback.Invoke(results);
                                    results.Clear();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Anything escaping the loop, including an exception thrown by the
                            // callback, is rethrown as a new Exception that carries only the
                            // original message.
                            throw new Exception("WQL Unable to retrieve System Enclosure data from Configuration Manager: " + ex.Message);
                        }
                    }
                }
            }
            else
            {
                var data = new List<SMS_G_SYSTEM_SYSTEM_ENCLOSURE>();
                // The current process identity is captured and impersonated around the database
                // work; with Integrated Security=SSPI, SQL Server authenticates as that Windows
                // account, whose name the debug log records.
                using var winId = WindowsIdentity.GetCurrent();

                try
                {
                    using (winId.Impersonate())
                    {
                        _logger.LogDebug($"SQL GetChassisInformation sqlServer: ({sqlServer})");
                        _logger.LogDebug($"SQL GetChassisInformation sqlDatabase: ({sqlDatabase})");
                        _logger.LogDebug($"SQL GetChassisInformation login: ({winId.Name})");

                        using var conn = new SqlConnection($@"Server={sqlServer};Database={sqlDatabase};Integrated Security=SSPI;");
                        conn.Open();

                        using var cmd = new SqlCommand();

                        // Aliases drop the trailing 0 from the view columns so the names match
                        // both the WQL property names and the SMS_G_SYSTEM_SYSTEM_ENCLOSURE
                        // properties. A null ChassisTypes0 is replaced by 2 in SQL. The text ends
                        // right after the join with no where clause, which the appended collection
                        // filter relies on.
                        var query = @"
                                    select 
	                                       SE.[ResourceID]
                                          ,SE.[GroupID]
                                          ,SE.[RevisionID]
                                          ,SE.[TimeStamp]
                                          ,SE.[AudibleAlarm0] as AudibleAlarm
                                          ,SE.[BreachDescription0] as BreachDescription
                                          ,SE.[CableManagementStrategy0] as CableManagementStrategy
                                          ,SE.[Caption0] as Caption
                                          ,CASE WHEN SE.[ChassisTypes0] IS NULL THEN 2 ELSE SE.ChassisTypes0 END as ChassisTypes
                                          ,SE.[CurrentRequiredOrProduced0] as CurrentRequiredOrProduced
                                          ,SE.[Description0] as [Description]
                                          ,SE.[HeatGeneration0] as HeatGeneration
                                          ,SE.[HotSwappable0] as HotSwappable
                                          ,SE.[InstallDate0] as InstallDate
                                          ,SE.[LockPresent0] as LockPresent
                                          ,SE.[Manufacturer0] as Manufacturer
                                          ,SE.[Model0] as Model
                                          ,SE.[Name0] as [Name]
                                          ,SE.[NumberOfPowerCords0] as NumberOfPowerCords
                                          ,SE.[OtherIdentifyingInfo0] as OtherIdentifyingInfo
                                          ,SE.[PartNumber0] as PartNumber
                                          ,SE.[PoweredOn0] as PoweredOn
                                          ,SE.[Removable0] as Removable
                                          ,SE.[SecurityBreach0] as SecurityBreach
                                          ,SE.[SecurityStatus0] as SecurityStatus
                                          ,SE.[SerialNumber0] as SerialNumber
                                          ,SE.[ServiceDescriptions0] as ServiceDescriptions
                                          ,SE.[ServicePhilosophy0] as ServicePhilosophy
                                          ,SE.[SKU0] as SKU
                                          ,SE.[SMBIOSAssetTag0] as SMBiosAssetTag
                                          ,SE.[Status0] as [Status]
                                          ,SE.[Tag0] as Tag
                                          ,SE.[TypeDescriptions0] as TypeDescriptions
                                          ,SE.[Version0] as [Version]
                                          ,SE.[VisibleAlarm0] as VisibleAlarm
                                    from
                                           dbo.v_R_System r
                                           join dbo.v_GS_SYSTEM_ENCLOSURE SE on R.ResourceID = SE.ResourceID
                                    ";

                        if (!string.IsNullOrEmpty(collectionId))
                        {
                            // The appended join and where follow the base join directly;
                            // collectionId is passed as a command parameter rather than as query
                            // text, so it needs no escaping here.
                            query += @"
                                        join dbo.v_FullCollectionMembership FCM on FCM.ResourceID = R.ResourceID
                                        where FCM.CollectionID =
                                        @collectionId";
                            cmd.Parameters.AddWithValue("@collectionId", collectionId);

                            _logger.LogInformation($"SQL GetChassisInformation where collection = ({collectionId})");
                        }

                        cmd.CommandText = query;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandTimeout = 300; // seconds
                        cmd.Connection = conn;

                        // All rows are read into data while the connection and impersonation are
                        // still active; the reader, command and connection are disposed when the
                        // impersonation block ends.
                        using var dr = cmd.ExecuteReader();
                        data = DataReaderMapToList<SMS_G_SYSTEM_SYSTEM_ENCLOSURE>(dr, _logger);
                        _logger.LogInformation($"SQL GetChassisInformation Count: ({data.Count()})");
                    }

                    try
                    {
                        winId.Dispose();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Unlike the WQL path, the try surrounds the whole loop, so an exception
                        // stops it and adds a single Failure.
                        foreach (var result in data)
                        {
                            results.Add(ObvilixResult.Success(result));
                            count++;
                        }
                    }
                    catch (Exception e)
                    {
                        results.Add(ObvilixResult.Failure(e));
                        count++;
                    }

                    // Checked only once after the loop, not per row: with 30 rows the callback
                    // gets all 30 here, while with 23 rows nothing is sent here and the final
                    // flush sends all 23. Either way the SQL path delivers everything in one
                    // callback call.
                    if ((count % 10 == 0) && (count > 0))
                    {
                        await callback.Invoke(results);
                        results.Clear();
                    }
                }
                catch (Exception ex)
                {
                    // Connection, query, mapping and callback errors alike are rethrown with only
                    // the message kept, under a prefix that marks the SQL path.
                    throw new Exception("SQL Unable to retrieve System Enclosure data from Configuration Manager: " + ex.Message);
                }
            }

            // Sends whatever either path left over; nothing is sent when the last flush emptied
            // the list or no rows were found.
            if (results.Count > 0)
            {
                await callback.Invoke(results);
            }

            _logger.LogInformation($"END GetChassisInformation");

            return new List<SMS_G_SYSTEM_SYSTEM_ENCLOSURE>();
        }

        /// <summary>
        /// Turns the raw chassis-type value into one enum value. When the value is an array only
        /// its first element is used: [3, 9] gives (ChassisTypes)3, and an empty array, a null
        /// first element or a null value gives ChassisTypes.Unknown. Convert.ToInt32 accepts any
        /// boxed integral type but throws on values it cannot convert or that exceed int range, and
        /// in the WQL loop the per-instance catch turns that into a Failure.
        /// </summary>
        private static ChassisTypes ToChassisTypes(object value)
        {
            if (value is Array arr)
            {
                value = arr.Length > 0 ? arr.GetValue(0) : null;
            }

            // Same default as the SQL path uses for a null chassis type
            return value == null ? ChassisTypes.Unknown : (ChassisTypes)Convert.ToInt32(value);
        }
    }
}
