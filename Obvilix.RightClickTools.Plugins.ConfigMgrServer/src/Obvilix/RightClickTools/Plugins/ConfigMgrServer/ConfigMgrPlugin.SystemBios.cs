/*
 * Reads per-device BIOS inventory from a Configuration Manager site and streams it to a
 * caller-supplied callback as success or failure results. The site's service connection decides
 * the path. If the SQL server or database name is missing, it queries the SMS provider over WQL
 * through a CIM session; otherwise it reads the site's SQL views directly under the current
 * Windows identity. Both paths can be narrowed to one collection's members, and both fill a shared
 * results list. That list is handed to the callback in batches, with a final flush of whatever is
 * left. Errors outside per-row handling are rethrown as a plain Exception that carries only the
 * original message.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Security.Principal;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    public partial class ConfigMgrPlugin : IConfigMgrServerPlugin, IObvilixServerPluginInterface
    {
        /// <summary>
        /// Data reaches the caller only through callback.Invoke; the returned list is always empty.
        /// An empty collectionId, the default, means no collection filter on either path.
        /// </summary>
        public async Task<IEnumerable<SMS_G_System_PC_BIOS>> GetSystemBiosInformation(string smsProvider, string siteCode, IGenericCallback<SMS_G_System_PC_BIOS> callback, string collectionId = "")
        {
            _logger.LogInformation("START GetSystemBiosInformation");

            // Shared by both branches and by the final flush at the end of the method; it holds
            // the rows not yet passed to the callback.
            var results = new List<ObvilixResult>();

            string sqlDatabase;
            string sqlServer;

            // The returned server and database names pick the branch below: if either is null or
            // empty, the WQL path runs.
            var serviceConnectionInfo = await _serviceConnectionProvider.GetMemcmServiceConnection(smsProvider, siteCode);
            sqlDatabase = serviceConnectionInfo.Database;
            sqlServer = serviceConnectionInfo.SqlServer;

            // Counts every result added, successes and failures alike, and drives the every-ten
            // batching in the WQL loop.
            var count = 0;
            if (string.IsNullOrEmpty(sqlServer) || string.IsNullOrEmpty(sqlDatabase))
            {
                // Without SQL connection details, the same data is read from the SMS provider for
                // the given site.
                var session = GetSession(smsProvider, siteCode);

                var cimquery = @"select 
		                   ResourceID
                          ,GroupID
                          ,RevisionID
                          ,TimeStamp
                          ,BiosCharacteristics
                          ,BIOSVersion
                          ,BuildNumber  
                          ,Caption  
                          ,CodeSet  
                          ,CurrentLanguage  
                          ,Description  
                          ,IdentificationCode  
                          ,InstallableLanguages  
                          ,InstallDate  
                          ,LanguageEdition  
                          ,ListOfLanguages  
                          ,Manufacturer  
                          ,Name  
                          ,OtherTargetOS  
                          ,PrimaryBIOS  
                          ,ReleaseDate  
                          ,SerialNumber  
                          ,SMBIOSBIOSVersion  
                          ,SMBIOSMajorVersion  
                          ,SMBIOSMinorVersion  
                          ,SMBIOSPresent  
                          ,SoftwareElementID  
                          ,SoftwareElementState  
                          ,Status  
                          ,TargetOperatingSystem  
                          ,Version  
                    from sms_g_system_pc_bios";

                // Every BIOS instance is fetched first; the optional collection filter is applied
                // to this set in memory afterwards.
                IEnumerable<IObvilixCimInstance> cimResults = session.QueryInstances(cimquery);

                _logger.LogInformation($"WQL GetSystemBiosInformation - sms_g_system_pc_bios Count: ({cimResults.ToList().Count})");
                if (cimResults != null && cimResults.Any())
                {
                    // The collection filter runs as a second WQL query whose resource IDs are
                    // joined against the BIOS instances.
                    if (!string.IsNullOrEmpty(collectionId))
                    {
                        // Backslashes are doubled before quotes are escaped, so the backslash
                        // added for a quote is not itself doubled again. For example, a'b becomes
                        // a\'b inside the quoted literal.
                        var escapedCollectionId = collectionId.Replace("\\", "\\\\").Replace("'", "\\'");
                        var collectionQuery = "select sms_fullcollectionmembership.resourceid from sms_fullcollectionmembership where collectionid = '" + escapedCollectionId + "'";
                        var colResults = session.QueryInstances(collectionQuery);
                        // When the membership query returns nothing, the BIOS set stays unfiltered
                        // and every instance is reported.
                        if (colResults != null && colResults.Any())
                        {
                            _logger.LogInformation($"WQL GetSystemBiosInformation - sms_fullcollectionmembership filtered by collection ({collectionId})- Count: ({colResults.Count()})");

                            // An inner join on ResourceID keeps a BIOS instance once for each
                            // matching membership row, and the selector returns only the BIOS
                            // side.
                            cimResults = cimResults
                                .Join(colResults, a => a["ResourceID"].Value, b => b["ResourceID"].Value, (a, b) => a);

                            _logger.LogInformation($"WQL GetSystemBiosInformation - sms_g_system_pc_bios filtered by collection ({collectionId})- Count: ({cimResults.Count()})");
                        }
                    }

                    // Exceptions from a single instance's mapping are caught inside the loop; this
                    // outer catch sees only failures while enumerating cimResults or inside the
                    // callback.
                    try
                    {
                        foreach (var cimInstance in cimResults)
                        {
                            // A bad property on one instance becomes a Failure result for that
                            // instance, and the loop moves on to the next.
                            try
                            {
                                // Properties missing from the instance or of an unexpected type
                                // become null through the as casts. BIOSVersion instead falls back
                                // to "Unknown", and the three enum properties fall back to their
                                // Unknown members when null. A value that int.Parse or Enum.Parse
                                // rejects throws, and the exception lands in the per-instance
                                // catch.
                                results.Add(ObvilixResult.Success(new SMS_G_System_PC_BIOS
                                {
                                    BiosCharacteristics = cimInstance["BiosCharacteristics"]?.Value as string,
                                    BIOSVersion = (cimInstance["BIOSVersion"]?.Value is string) ? cimInstance["BIOSVersion"]?.Value as string : "Unknown",
                                    BuildNumber = cimInstance["BuildNumber"]?.Value as string,
                                    Caption = cimInstance["Caption"]?.Value as string,
                                    CodeSet = cimInstance["CodeSet"]?.Value as string,
                                    CurrentLanguage = cimInstance["CurrentLanguage"]?.Value as string,
                                    Description = cimInstance["Description"]?.Value as string,
                                    GroupID = cimInstance["GroupID"]?.Value as uint?,
                                    IdentificationCode = cimInstance["IdentificationCode"]?.Value as string,
                                    InstallableLanguages = cimInstance["InstallableLanguages"]?.Value as uint?,
                                    InstallDate = cimInstance["InstallDate"]?.Value as DateTime?,
                                    LanguageEdition = cimInstance["LanguageEdition"]?.Value as string,
                                    ListOfLanguages = cimInstance["ListOfLanguages"]?.Value as string,
                                    Manufacturer = cimInstance["Manufacturer"]?.Value as string,
                                    Name = cimInstance["Name"]?.Value as string,
                                    OtherTargetOS = cimInstance["OtherTargetOS"]?.Value as string,
                                    PrimaryBIOS = cimInstance["PrimaryBIOS"]?.Value as uint?,
                                    ReleaseDate = cimInstance["ReleaseDate"]?.Value as DateTime?,
                                    ResourceID = cimInstance["ResourceID"]?.Value as uint?,
                                    RevisionID = cimInstance["RevisionID"]?.Value as uint?,
                                    SerialNumber = cimInstance["SerialNumber"]?.Value as string,
                                    SMBIOSBIOSVersion = cimInstance["SMBIOSBIOSVersion"]?.Value as string,
                                    SMBIOSMajorVersion = cimInstance["SMBIOSMajorVersion"]?.Value as uint?,
                                    SMBIOSMinorVersion = cimInstance["SMBIOSMinorVersion"]?.Value as uint?,
                                    SMBIOSPresent = cimInstance["SMBIOSPresent"]?.Value as uint?,
                                    SoftwareElementID = cimInstance["SoftwareElementID"]?.Value as string,
                                    SoftwareElementState = (cimInstance["SoftwareElementState"]?.Value is not null) ? (SoftwareElementState)int.Parse(cimInstance["SoftwareElementState"]?.Value?.ToString()) : SoftwareElementState.Unknown,
                                    Status = (cimInstance["Status"]?.Value is not null) ? (Status)Enum.Parse(typeof(Status), cimInstance["Status"]?.Value?.ToString()) : Status.Unknown,
                                    TargetOperatingSystem = (cimInstance["TargetOperatingSystem"]?.Value is not null) ? (TargetOperatingSystem)int.Parse(cimInstance["TargetOperatingSystem"]?.Value?.ToString()) : TargetOperatingSystem.Unknown,
                                    TimeStamp = cimInstance["TimeStamp"]?.Value as DateTime?,
                                    Version = cimInstance["Version"]?.Value as string,
                                }));
                                count++;
                            }
                            catch (Exception ex1)
                            {
                                results.Add(ObvilixResult.Failure(ex1));
                                count++;
                            }

                            // Flushes every ten results. For example, 23 instances trigger
                            // callbacks at counts 10 and 20, and the last 3 go out in the final
                            // flush after the branches.
                            if (count % 10 == 0 && count > 0)
                            {
                                await callback.Invoke(results);
                                // The list is cleared once the awaited callback returns, so the
                                // same list instance carries the next batch.
                                results.Clear();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message is kept; the original exception type and stack trace
                        // are not passed on.
                        throw new Exception($"Unable to retrieve BIOS data from Configuration Manager: {ex.Message}");
                    }

                    _logger.LogInformation($"WQL GetSystemBiosInformation COUNT = ({count})");
                }
            }
            else
            {
                // The current process or thread identity is impersonated, so the SSPI connection
                // below authenticates as that Windows account.
                using var identity = WindowsIdentity.GetCurrent();
                var biosList = new List<SMS_G_System_PC_BIOS>();

                try
                {
                    using (identity.Impersonate())
                    {
                        _logger.LogDebug($"SQL GetSystemBiosInformation sqlServer: ({sqlServer})");
                        _logger.LogDebug($"SQL GetSystemBiosInformation sqlDatabase: ({sqlDatabase})");
                        _logger.LogDebug($"SQL GetSystemBiosInformation login: ({identity.Name})");

                        // Integrated Security=SSPI means no credentials sit in the connection
                        // string; access depends on the impersonated Windows account's rights on
                        // the site database.
                        using (SqlConnection conn = new SqlConnection("Server=" + sqlServer + ";Database=" + sqlDatabase + ";Integrated Security=SSPI;"))
                        {
                            conn.Open();
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                // The aliases strip the trailing 0 from the view columns, so each
                                // column carries the same name as the SMS_G_System_PC_BIOS
                                // property the WQL branch fills. The CASE expressions give NULL
                                // columns the same Unknown defaults the WQL branch applies in
                                // code. The join to v_R_System keeps only BIOS rows that have a
                                // matching system resource.
                                var sqlquery = @"
                                        SELECT 
		                                   BIOS.[ResourceID]
                                          ,BIOS.[GroupID]
                                          ,BIOS.[RevisionID]
                                          ,BIOS.[TimeStamp]
                                          ,BIOS.[BiosCharacteristics0] as BiosCharacteristics
                                          ,Case when BIOS.[BIOSVersion0] is null then 'Unknown' Else BIOS.[BIOSVersion0] end as BIOSVersion
                                          ,BIOS.[BuildNumber0] as BuildNumber
                                          ,BIOS.[Caption0] as Caption
                                          ,BIOS.[CodeSet0] as CodeSet
                                          ,BIOS.[CurrentLanguage0] as CurrentLanguage
                                          ,BIOS.[Description0] as [Description]
                                          ,BIOS.[IdentificationCode0] as IdentificationCode
                                          ,BIOS.[InstallableLanguages0] as InstallableLanguages
                                          ,BIOS.[InstallDate0] as InstallDate
                                          ,BIOS.[LanguageEdition0] as LanguageEdition
                                          ,BIOS.[ListOfLanguages0] as ListOfLanguages
                                          ,BIOS.[Manufacturer0] as Manufacturer
                                          ,BIOS.[Name0] as [Name]
                                          ,BIOS.[OtherTargetOS0] as OtherTargetOS
                                          ,BIOS.[PrimaryBIOS0] as PrimaryBIOS
                                          ,BIOS.[ReleaseDate0] as ReleaseDate
                                          ,BIOS.[SerialNumber0] as SerialNumber
                                          ,BIOS.[SMBIOSBIOSVersion0] as SMBIOSBIOSVersion
                                          ,BIOS.[SMBIOSMajorVersion0] as SMBIOSMajorVersion
                                          ,BIOS.[SMBIOSMinorVersion0] as SMBIOSMinorVersion
                                          ,BIOS.[SMBIOSPresent0] as SMBIOSPresent
                                          ,BIOS.[SoftwareElementID0] as SoftwareElementID
                                          ,CASE WHEN BIOS.[SoftwareElementState0] IS NULL THEN 99 ELSE BIOS.[SoftwareElementState0] END as SoftwareElementState -- 99 is Unknown
                                          ,CASE WHEN BIOS.[Status0] IS NULL THEN 3 ELSE BIOS.[Status0] END as [Status] -- 3 is Unknown
                                          ,CASE WHEN BIOS.[TargetOperatingSystem0] IS NULL THEN 0 ELSE BIOS.[TargetOperatingSystem0] END as [TargetOperatingSystem] -- 0 is Unknown
                                          ,BIOS.[Version0] as Version
                                    FROM dbo.v_R_System r
                                    INNER JOIN  v_GS_PC_BIOS BIOS on R.ResourceID = BIOS.ResourceID
                                    ";

                                // The membership join is appended after the BIOS join, and the
                                // WHERE clause compares against a bound parameter instead of
                                // concatenating the collection ID into the text.
                                if (!string.IsNullOrEmpty(collectionId))
                                {
                                    sqlquery = sqlquery + @"
                                        join dbo.v_FullCollectionMembership FCM on FCM.ResourceID = R.ResourceID
                                        where FCM.CollectionID =
                                        @collectionId";
                                    // AddWithValue infers the parameter type from the .NET string,
                                    // so the value is sent as nvarchar.
                                    cmd.Parameters.AddWithValue("@collectionId", collectionId);

                                    _logger.LogInformation($"SQL GetSystemBiosInformation where collection = ({collectionId})");
                                }

                                cmd.CommandText = sqlquery;
                                cmd.CommandType = System.Data.CommandType.Text;
                                // Replaces the SqlCommand default of 30 seconds; large sites can
                                // return many rows.
                                cmd.CommandTimeout = 300; //5 Minutes
                                cmd.Connection = conn;
                                using (var sqlReader = cmd.ExecuteReader())
                                {
                                    // The whole result set is read into memory before any callback
                                    // is made.
                                    biosList = DataReaderMapToList<SMS_G_System_PC_BIOS>(sqlReader, _logger);
                                }

                                _logger.LogInformation($"SQL GetSystemBiosInformation Count: ({biosList.Count()})");
                            }
                        }
                    }

                    try
                    {
                        // Any exception from disposing the identity is swallowed so that it cannot
                        // stop the rows from being delivered.
                        identity.Dispose();
                    }
                    catch { }


                    try
                    {
                        // Every SQL row is already mapped, so each one becomes a Success result.
                        foreach (var row in biosList)
                        {
                            results.Add(ObvilixResult.Success(row));
                            count++;
                        }
                    }
                    catch (Exception ex1)
                    {
                        results.Add(ObvilixResult.Failure(ex1));
                        count++;
                    }

                    // This check runs once, after the loop, so the SQL rows still reach the
                    // callback in one call. For example, 30 rows are sent here and the list is
                    // cleared; 25 rows skip this check and go out in the final flush.
                    if (count % 10 == 0 && count > 0)
                    {
                        await callback.Invoke(results);
                        results.Clear();
                    }

                }
                catch (Exception ex)
                {
                    // Wraps connection, query, mapping and callback errors alike, keeping only the
                    // inner message.
                    throw new Exception($"Unable to retrieve BIOS data from Configuration Manager: {ex.Message}");
                }
            }

            // Sends the rows left over from either branch. Nothing is sent if the last batch flush
            // emptied the list or if nothing was found.
            if (results.Count > 0)
            {
                await callback.Invoke(results);
            }

            _logger.LogInformation("END GetSystemBiosInformation");
            // Callers must collect the data from the callback; this return value never holds any
            // rows.
            return new List<SMS_G_System_PC_BIOS>();
        }
    }
}
