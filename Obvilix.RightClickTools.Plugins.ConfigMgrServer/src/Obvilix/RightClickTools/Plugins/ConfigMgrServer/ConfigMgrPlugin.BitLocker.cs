/*
 * Fetches BitLocker volume details for Configuration Manager clients, optionally limited to one
 * collection, and hands them to a callback in batches rather than returning them. If the service
 * connection gives no SQL server or database name, it runs two WQL queries through a CIM session
 * and joins them in memory on resourceid. Otherwise it runs one SQL query over the site database
 * views, using Windows integrated security. Both paths turn each row into a success or failure
 * result in a shared buffer, flush it to the callback every ten rows and again at the end, and
 * finish by returning an empty list.
 */
using MessagePack;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Extensions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Extensions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Services;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using static Obvilix.Core.Plugins.Base.Abstractions.IGenericCallback;

    public partial class ConfigMgrPlugin : IConfigMgrServerPlugin, IObvilixServerPluginInterface
    {
        /// <summary>
        /// Results reach the caller only through callback; the returned sequence is a new empty
        /// list on every path that does not throw. An empty collectionId means no collection
        /// filter.
        /// </summary>
        public async Task<IEnumerable<SMS_G_SYSTEM_BitLocker_Details>> GetSystemsBitLockerEncryptionStatus(string smsProvider, string siteCode, IGenericCallback<SMS_G_SYSTEM_BitLocker_Details> callback, string collectionId = "")
        {
            // This outer handler only rethrows with the original stack. Errors from the WQL query
            // and join arrive here already wrapped by the inner handler, while SQL errors arrive
            // unchanged.
            try
            {
                _logger.LogInformation("START GetSystemsBitLockerEncryptionStatus");
                // The buffer is shared by both paths. Each processed row adds exactly one entry
                // and a flush happens at every tenth row, so it holds at most ten results between
                // flushes.
                var results = new List<ObvilixResult>();

                // The SQL server and database names from this connection info choose the path: if
                // either is null or empty, the WQL branch runs, otherwise the SQL branch does.
                var info = await _serviceConnectionProvider.GetMemcmServiceConnection(smsProvider, siteCode);
                var database = info.Database;
                var sqlServer = info.SqlServer;

                if (string.IsNullOrEmpty(sqlServer) || string.IsNullOrEmpty(database))
                {
                    var session = GetSession(smsProvider, siteCode);
                    // Counts processed rows, failures included. It only drives the every-ten-rows
                    // flush.
                    int currentRow = 0;

                    // The query has no WHERE clause, so it fetches BitLocker rows for every
                    // resource. Narrowing to a collection happens later, when these rows are
                    // joined to the system query.
                    var queryBD = "SELECT \r\n" +
                                             "bd.BitlockerPersistentVolumeId,\r\n" +
                                             "bd.Compliant,\r\n" +
                                             "bd.ConversionStatus,\r\n" +
                                             "bd.DeviceId,\r\n" +
                                             "bd.DriveLetter,\r\n" +
                                             "bd.EncryptionMethod,\r\n" +
                                             "bd.GroupID,\r\n" +
                                             "bd.IsAutoUnlockEnabled,\r\n" +
                                             "bd.MbamPersistentVolumeId,\r\n" +
                                             "bd.MbamVolumeType,\r\n" +
                                             "bd.ProtectionStatus,\r\n" +
                                             "bd.ResourceID,\r\n" +
                                             "bd.RevisionID,\r\n" +
                                             "bd.TimeStamp,\r\n" +
                                             "bd.KeyProtectorTypes,\r\n" +
                                             "bd.ReasonsForNonCompliance,\r\n" +
                                             "bd.EnforcePolicyDate,\r\n" +
                                             "bd.NoncomplianceDetectedDate\r\n" +
                                     $"FROM sms_g_system_bitlocker_details bd ";

                    // Supplies the computer name and domain for each volume, and resourceid is the
                    // join key used below.
                    var querySystem = "select r.Name, r.FullDomainName, r.resourceid FROM sms_r_system r";

                    if (!string.IsNullOrEmpty(collectionId))
                    {
                        // Backslashes are escaped before quotes so the backslashes added for
                        // quotes are not doubled again. For example, A\B'C becomes A\\B\'C, which
                        // keeps the value inside the single-quoted WQL literal.
                        var wqlCollectionId = collectionId.Replace("\\", "\\\\").Replace("'", "\\'");
                        // The inner join to full collection membership limits the system list to
                        // members of the collection. BitLocker rows for other resources then find
                        // no match in the join and are dropped.
                        querySystem += $" INNER JOIN sms_fullcollectionmembership c ON r.resourceid = c.resourceid WHERE c.collectionid = '{wqlCollectionId}'";
                        _logger.LogInformation($"WQL GetSystemsBitLockerEncryptionStatus sms_fullcollectionmembership - collectionid: ({collectionId})");
                    }

                    try
                    {
                        // The system query runs only when this query returns at least one
                        // BitLocker row.
                        IEnumerable<IObvilixCimInstance> instanceBD = session.QueryInstances(queryBD);
                        _logger.LogInformation($"WQL sms_g_system_bitlocker_details - Count: ({instanceBD.Count()})");

                        if (instanceBD != null && instanceBD.Any())
                        {
                            IEnumerable<IObvilixCimInstance> instanceSystem = session.QueryInstances(querySystem);
                            _logger.LogInformation($"WQL sms_r_system - Count: ({instanceSystem.Count()})");

                            if (instanceSystem != null && instanceSystem.Any())
                            {
                                // Join pairs each BitLocker row with the system that has an equal
                                // resourceid value, so a machine with three volumes yields three
                                // items and rows with no match are dropped. Missing Compliant,
                                // ConversionStatus, EncryptionMethod and ProtectionStatus values
                                // become the fixed fallbacks 99, 6, 8 and 2 before the enum cast.
                                // Convert.ToUInt32 turns a null into 0, so a missing GroupId or
                                // ResourceID reads as 0. A missing IsAutoUnlockEnabled reads as
                                // false, 1 reads as true, and any other number gives null.
                                var joinedCollection = instanceBD.Join(instanceSystem, p => p["resourceid"]?.Value, x => x["resourceid"]?.Value, (y, z) => new
                                {
                                    ComputerName = z["name"]?.Value?.ToString(),
                                    FullDomainName = z["FullDomainName"]?.Value?.ToString(),
                                    BitlockerPersistentVolumeId = y["BitlockerPersistentVolumeId"]?.Value?.ToString(),
                                    Compliant = (BitlockerCompliance)(y["Compliant"]?.Value == null ? 99 : int.Parse(y["Compliant"]?.Value?.ToString())),
                                    ConversionStatus = (ConversionStates)(y["ConversionStatus"]?.Value == null ? 6 : int.Parse(y["ConversionStatus"]?.Value?.ToString())),
                                    DeviceId = y["DeviceId"]?.Value?.ToString(),
                                    DriveLetter = y["DriveLetter"]?.Value?.ToString(),
                                    EncryptionMethod = (EncryptionMethods)(y["EncryptionMethod"]?.Value == null ? 8 : int.Parse(y["EncryptionMethod"]?.Value?.ToString())),
                                    enfDate = y["EnforcePolicyDate"]?.Value?.ToString(),
                                    GroupId = (uint?)Convert.ToUInt32(y["GroupId"]?.Value),
                                    IsAutoUnlockEnabled = Convert.ToUInt32(y["IsAutoUnlockEnabled"]?.Value) == 0 ? false : Convert.ToUInt32(y["IsAutoUnlockEnabled"]?.Value) == 1 ? true : (bool?)null,
                                    kpTypes = y["KeyProtectorTypes"]?.Value?.ToString(),
                                    MbamPersistentVolumeId = y["MbamPersistentVolumeId"]?.Value?.ToString(),
                                    MbamVolumeType = (uint?)Convert.ToUInt32(y["MbamVolumeType"]?.Value),
                                    ncDate = y["NoncomplianceDetectedDate"]?.Value?.ToString(),
                                    ProtectionStatus = (ProtectionStates)(y["ProtectionStatus"]?.Value == null ? 2 : Convert.ToUInt32(y["ProtectionStatus"]?.Value)),
                                    ncReasons = y["ReasonsForNonCompliance"]?.Value?.ToString(),
                                    ResourceID = (uint?)Convert.ToUInt32(y["ResourceID"]?.Value),
                                    RevisionID = (uint?)Convert.ToUInt32(y["RevisionID"]?.Value),
                                    TimeStamp = (DateTime?)DateTime.Parse(y["TimeStamp"]?.Value?.ToString())
                                });

                                // The join and projection run lazily as this loop advances. An
                                // exception thrown while building an item, such as a TimeStamp
                                // that DateTime.Parse rejects, is therefore raised outside the
                                // per-row try and reaches the outer catch, which stops the whole
                                // query.
                                foreach (var result in joinedCollection)
                                {
                                    try
                                    {
                                        // KeyProtectorTypes arrives as a comma-separated list of
                                        // numbers. Spaces are removed before splitting, so "3, 1"
                                        // becomes "3,1" and yields two enum values. An empty
                                        // token, as in "3,", fails uint.Parse and turns the whole
                                        // row into a failure result.
                                        var kpTypes = new List<KeyProtectorTypes>();
                                        if (!string.IsNullOrEmpty(result.kpTypes))
                                        {
                                            foreach (var value in result.kpTypes.Replace(" ", "").Split(','))
                                            {
                                                kpTypes.Add((KeyProtectorTypes)uint.Parse(value));
                                            }
                                        }

                                        // ReasonsForNonCompliance is parsed the same way: spaces
                                        // are removed, the text is split on commas, and each token
                                        // is cast from uint to the enum. An empty string gives an
                                        // empty list rather than null.
                                        var ncReasons = new List<NonComplianceReason>();
                                        if (!string.IsNullOrEmpty(result.ncReasons))
                                        {
                                            foreach (var value in result.ncReasons.Replace(" ", "").Split(','))
                                            {
                                                ncReasons.Add((NonComplianceReason)uint.Parse(value));
                                            }
                                        }

                                        // The two date fields stay null when their text is empty.
                                        // Otherwise DateTime.Parse reads them with the current
                                        // culture, and a value it cannot read becomes a failure
                                        // result for this row.
                                        DateTime? enfDate;
                                        if (!string.IsNullOrEmpty(result.enfDate))
                                        {
                                            enfDate = DateTime.Parse(result.enfDate);
                                        }
                                        else
                                        {
                                            enfDate = null;
                                        }
                                        DateTime? ncDate;
                                        if (!string.IsNullOrEmpty(result.ncDate))
                                        {
                                            ncDate = DateTime.Parse(result.ncDate);
                                        }
                                        else
                                        {
                                            ncDate = null;
                                        }

                                        // The output object copies the projected fields and adds
                                        // the parsed lists and dates. Only the computer name and
                                        // domain come from the system instance.
                                        results.Add(ObvilixResult.Success(
                                            new SMS_G_SYSTEM_BitLocker_Details
                                            {
                                                ComputerName = result.ComputerName,
                                                FullDomainName = result.FullDomainName,
                                                BitlockerPersistentVolumeId = result.BitlockerPersistentVolumeId,
                                                Compliant = result.Compliant,
                                                ConversionStatus = result.ConversionStatus,
                                                DeviceId = result.DeviceId,
                                                DriveLetter = result.DriveLetter,
                                                EncryptionMethod = result.EncryptionMethod,
                                                EnforcePolicyDate = enfDate,
                                                GroupId = result.GroupId,
                                                IsAutoUnlockEnabled = result.IsAutoUnlockEnabled,
                                                KeyProtectorTypes = kpTypes,
                                                MbamPersistentVolumeId = result.MbamPersistentVolumeId,
                                                MbamVolumeType = result.MbamVolumeType,
                                                NoncomplianceDetectedDate = ncDate,
                                                ProtectionStatus = result.ProtectionStatus,
                                                ReasonsForNonCompliance = ncReasons,
                                                ResourceID = result.ResourceID,
                                                RevisionID = result.RevisionID,
                                                TimeStamp = result.TimeStamp
                                            }
                                        ));

                                        // The counter advances for both successes and failures, so
                                        // batches are sized by rows seen, not by rows that parsed.
                                        currentRow++;
                                    }
                                    catch (Exception e)
                                    {
                                        // A row that fails to parse becomes a failure entry in the
                                        // same batch, and the loop goes on with the next row.
                                        results.Add(ObvilixResult.Failure(e));
                                        currentRow++;
                                    }

                                    // The flush runs after rows 10, 20, 30 and so on. With 23
                                    // rows, the callback gets 10 results, then 10 more, and the
                                    // last 3 are sent by the final flush after the loop.
                                    if (currentRow % 10 == 0 && currentRow > 0)
                                    {
                                        await callback.Invoke(results);
                                        // The callback receives this same list instance, which is
                                        // emptied as soon as the awaited call returns. A callback
                                        // that keeps the list instead of copying its contents will
                                        // see it empty.
                                        results.Clear();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Only the message is kept, so the original exception type and stack trace
                        // do not reach the caller. This covers query failures, lazy projection
                        // errors and exceptions thrown by the callback during a batch flush.
                        throw new Exception($"Unable to retrieve BitLocker Encryption data from Configuration Manager: {e.Message}");
                    }

                    // Sends the remainder of fewer than ten rows. It sits outside the inner try,
                    // so a callback exception here is not wrapped.
                    if (results.Count > 0)
                    {
                        await callback.Invoke(results);
                    }
                }
                else
                {
                    // Sql Connect
                    using var lWindowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
                    // Counts rows for batching and for the final log line, failures included, as
                    // in the WQL branch.
                    var currentRow = 0;

                    string query;
                    // The join runs on the server, and only systems that have BitLocker detail
                    // rows are returned. Columns are aliased to the WQL property names so the
                    // reader lookups below use the same names as the other branch.
                    query = "SELECT \r\n" +
                          "r.[name0] as ComputerName,\r\n" +
                          "r.Full_Domain_Name0 as FullDomainName,\r\n" +
                          "bd.BitlockerPersistentVolumeId0 as BitlockerPersistentVolumeId,\r\n" +
                          "bd.Compliant0 as Compliant,\r\n" +
                          "bd.ConversionStatus0 as ConversionStatus,\r\n" +
                          "bd.DeviceId0 as DeviceId,\r\n" +
                          "bd.DriveLetter0 as DriveLetter,\r\n" +
                          "bd.EncryptionMethod0 as EncryptionMethod,\r\n" +
                          "bd.GroupID,\r\n" +
                          "bd.IsAutoUnlockEnabled0 as IsAutoUnlockEnabled,\r\n" +
                          "bd.MbamPersistentVolumeId0 as MbamPersistentVolumeId,\r\n" +
                          "bd.MbamVolumeType0 as MbamVolumeType,\r\n" +
                          "bd.ProtectionStatus0 as ProtectionStatus,\r\n" +
                          "bd.ResourceID,\r\n" +
                          "bd.RevisionID,\r\n" +
                          "bd.TimeStamp,\r\n" +
                          "bd.KeyProtectorTypes0 as KeyProtectorTypes,\r\n" +
                          "bd.ReasonsForNonCompliance0 as ReasonsForNonCompliance,\r\n" +
                          "bd.EnforcePolicyDate0 as EnforcePolicyDate,\r\n" +
                          "bd.NoncomplianceDetectedDate0 as NoncomplianceDetectedDate\r\n" +
                      $"FROM dbo.v_R_System R\r\n" +
                      $"INNER JOIN dbo.v_GS_BITLOCKER_DETAILS BD on r.ResourceID = BD.ResourceID";

                    if (!string.IsNullOrEmpty(collectionId))
                    {
                        // The collection ID is passed as a SQL parameter rather than built into
                        // the query text. Because it is part of the inner join condition, only
                        // member resources remain.
                        query += " INNER JOIN dbo.v_FullCollectionMembership FCM on R.ResourceID = FCM.ResourceID and FCM.CollectionID = @collectionId";
                        _logger.LogInformation($"SQL GetSystemsBitLockerEncryptionStatus v_FullCollectionMembership - collectionid: ({collectionId})");
                    }

                    // The connection is opened inside the impersonation scope, and with Integrated
                    // Security=SSPI the login is the Windows identity whose name is logged just
                    // below.
                    using (lWindowsIdentity.Impersonate())
                    {
                        _logger.LogDebug($"SQL GetSystemsBitLockerEncryptionStatus sqlServer: ({sqlServer})");
                        _logger.LogDebug($"SQL GetSystemsBitLockerEncryptionStatus sqlDatabase: ({database})");
                        _logger.LogDebug($"SQL GetSystemsBitLockerEncryptionStatus login: ({lWindowsIdentity.Name})");
                        // The connection string is built by plain concatenation of the provider's
                        // server and database values.
                        var cs = "Server=" + sqlServer + ";Database=" + database + ";Integrated Security=SSPI;";
                        using (var conn = new SqlConnection(cs))
                        {
                            conn.Open();
                            using (var cmdQuery = new SqlCommand())
                            {
                                cmdQuery.CommandText = query;
                                cmdQuery.CommandType = CommandType.Text;
                                // The timeout is 300 seconds for the command as a whole, which
                                // allows for large sites where the joined views return many rows.
                                cmdQuery.CommandTimeout = 300;
                                cmdQuery.Connection = conn;
                                if (!string.IsNullOrEmpty(collectionId))
                                {
                                    // The parameter is added only when the filter text was
                                    // appended, so the query and its parameters stay in step.
                                    cmdQuery.Parameters.AddWithValue("@collectionId", collectionId);
                                }

                                // Rows are streamed and the callback is awaited while the reader
                                // and connection are still open. A slow callback therefore keeps
                                // the connection busy until it returns.
                                using (SqlDataReader rdr = cmdQuery.ExecuteReader())
                                {
                                    while (rdr.Read())
                                    {
                                        try
                                        {
                                            var kpTypes = new List<KeyProtectorTypes>();
                                            // A NULL column comes back as DBNull, whose ToString
                                            // is an empty string, so NULL protector types or
                                            // reasons give empty lists and NULL dates stay null.
                                            if (!string.IsNullOrEmpty(rdr["KeyProtectorTypes"].ToString()))
                                            {
                                                foreach (var value in rdr["KeyProtectorTypes"].ToString().Replace(" ", "").Split(new char[] { ',' }))
                                                {
                                                    kpTypes.Add((KeyProtectorTypes)uint.Parse(value));
                                                }
                                            }
                                            var ncReasons = new List<NonComplianceReason>();
                                            if (!string.IsNullOrEmpty(rdr["ReasonsForNonCompliance"].ToString()))
                                            {
                                                foreach (var value in rdr["ReasonsForNonCompliance"].ToString().Replace(" ", "").Split(new char[] { ',' }))
                                                {
                                                    ncReasons.Add((NonComplianceReason)uint.Parse(value));
                                                }
                                            }
                                            DateTime? enfDate;
                                            if (!string.IsNullOrEmpty(rdr["EnforcePolicyDate"].ToString()))
                                            {
                                                enfDate = DateTime.Parse(rdr["EnforcePolicyDate"].ToString());
                                            }
                                            else
                                            {
                                                enfDate = null;
                                            }
                                            DateTime? ncDate;
                                            if (!string.IsNullOrEmpty(rdr["NoncomplianceDetectedDate"].ToString()))
                                            {
                                                ncDate = DateTime.Parse(rdr["NoncomplianceDetectedDate"].ToString());
                                            }
                                            else
                                            {
                                                ncDate = null;
                                            }
                                            // NULL enum columns get the same fallbacks as the WQL
                                            // branch. Convert.ToUInt32 throws on DBNull, though,
                                            // so a NULL GroupId, MbamVolumeType, ResourceID,
                                            // RevisionID or IsAutoUnlockEnabled makes this row a
                                            // failure result instead of 0. NULL string columns
                                            // become empty strings, and a NULL TimeStamp fails
                                            // DateTime.Parse.
                                            results.Add(ObvilixResult.Success(
                                                new SMS_G_SYSTEM_BitLocker_Details
                                                {
                                                    ComputerName = rdr["ComputerName"].ToString(),
                                                    FullDomainName = rdr["FullDomainName"].ToString(),
                                                    BitlockerPersistentVolumeId = rdr["BitlockerPersistentVolumeId"].ToString(),
                                                    Compliant = (BitlockerCompliance)(rdr["Compliant"] == DBNull.Value ? 99 : int.Parse(rdr["Compliant"].ToString())),
                                                    ConversionStatus = (ConversionStates)(rdr["ConversionStatus"] == DBNull.Value ? 6 : int.Parse(rdr["ConversionStatus"].ToString())),
                                                    DeviceId = rdr["DeviceId"].ToString(),
                                                    DriveLetter = rdr["DriveLetter"].ToString(),
                                                    EncryptionMethod = (EncryptionMethods)(rdr["EncryptionMethod"] == DBNull.Value ? 8 : int.Parse(rdr["EncryptionMethod"].ToString())),
                                                    EnforcePolicyDate = enfDate,
                                                    GroupId = Convert.ToUInt32(rdr["GroupId"]),
                                                    IsAutoUnlockEnabled = Convert.ToUInt32(rdr["IsAutoUnlockEnabled"]) == 0 ? false : Convert.ToUInt32(rdr["IsAutoUnlockEnabled"]) == 1 ? true : (bool?)null,
                                                    KeyProtectorTypes = kpTypes,
                                                    MbamPersistentVolumeId = rdr["MbamPersistentVolumeId"].ToString(),
                                                    MbamVolumeType = Convert.ToUInt32(rdr["MbamVolumeType"]),
                                                    NoncomplianceDetectedDate = ncDate,
                                                    ProtectionStatus = (ProtectionStates)(rdr["ProtectionStatus"] == DBNull.Value ? 2 : Convert.ToUInt32(rdr["ProtectionStatus"])),
                                                    ReasonsForNonCompliance = ncReasons,
                                                    ResourceID = Convert.ToUInt32(rdr["ResourceID"]),
                                                    RevisionID = Convert.ToUInt32(rdr["RevisionID"]),
                                                    TimeStamp = DateTime.Parse(rdr["TimeStamp"].ToString())
                                                }
                                            ));

                                            // This branch counts rows the same way as the WQL
                                            // branch, so it produces the same batch boundaries.
                                            currentRow++;
                                        }
                                        catch (Exception e)
                                        {
                                            // Unlike in the WQL branch, a parse error in any field
                                            // is caught here per row, because the values are read
                                            // inside the try.
                                            results.Add(ObvilixResult.Failure(e));
                                            currentRow++;
                                        }

                                        // Flushes every ten rows with the same timing, and the
                                        // buffer is cleared after the awaited callback returns.
                                        if (currentRow % 10 == 0 && currentRow > 0)
                                        {
                                            await callback.Invoke(results);
                                            results.Clear();
                                        }
                                    }
                                }

                                // The last partial batch is sent before the command and connection
                                // are disposed.
                                if (results.Count > 0)
                                {
                                    await callback.Invoke(results);
                                }
                            }
                        }
                    }

                    try
                    {
                        // Any exception from disposing the identity is swallowed so that the final
                        // log line and the return still run.
                        lWindowsIdentity.Dispose();
                    }
                    catch
                    {

                    }

                    // The logged count includes failed rows as well as successful ones.
                    _logger.LogInformation($"SQL SMS_G_SYSTEM_BitLocker_Details results - Count: ({currentRow})");
                }
                _logger.LogInformation("END GetSystemsBitLockerEncryptionStatus");
                // Callers get data only through the callback; this return value is always empty.
                return new List<SMS_G_SYSTEM_BitLocker_Details>();
            }
            catch (Exception e)
            {
                throw;
            }
        }
    }
}
