/*
 * Looks up recovery keys, TPM password hashes, volume compliance and key-holding machines for an
 * MBAM deployment by combining direct SQL queries against its databases with calls to its
 * administration web service. Each public method first requires an administration service URI.
 * When the SQL server or database name is blank, the method takes both from the stored service
 * connection whose URI matches, through GetMbamConnection. Each SQL read opens its own connection
 * with Windows integrated authentication, and lookups for one machine match only the host part of
 * the computer name. Recovery keys take two steps: key ids come from SQL, then each key is fetched
 * from the service through a client built by GetClient, while the bulk listings pass rows to a
 * caller's callback in batches of ten as they are read.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.RightClickTools.Plugins.MBAM.Abstractions;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.MBAM.Abstractions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.MBAM {
    /// <summary>
    /// Keeps no per-call state besides the two injected services, so each method opens and disposes
    /// its own SQL connection and service client.
    /// </summary>
    public class MbamPlugin : Abstractions.IMbamPlugin, IObvilixServerPluginInterface {
        /// <summary>
        /// Holds the configured MBAM service connections, which are consulted only when a caller
        /// leaves the SQL server or database blank.
        /// </summary>
        private readonly IServiceConnectionProvider _serviceConnectionProvider;
        private readonly ILogger<MbamPlugin> _logger;

        public MbamPlugin(ILogger<MbamPlugin> logger, IServiceConnectionProvider serviceConnectionProvider) {
            _logger = logger;
            _serviceConnectionProvider = serviceConnectionProvider;
        }

        /// <summary>
        /// Returns one RecoveryKey per key id found for the machine, each read back from the
        /// administration service with the given reason code. The optional server and database are
        /// used only when both are non-blank.
        /// </summary>
        public async Task<IEnumerable<RecoveryKey>> GetRecoveryKeysForDevice(string computerName, string reason, string mbamAdministrationUri, string sqlServer = "", string mbamRecoveryAndHardwareDatabase = "") {
            if (string.IsNullOrWhiteSpace(mbamAdministrationUri))
                throw new ArgumentException("MBAM Administration URI must be provided to use this action.");

            // If either value is blank, both are replaced by the stored connection's values, so a
            // supplied server with a blank database still ends up using the stored server.
            if (string.IsNullOrWhiteSpace(sqlServer) || string.IsNullOrWhiteSpace(mbamRecoveryAndHardwareDatabase)) {
                MbamServiceConnectionDto mbamConnection = await GetMbamConnection(mbamAdministrationUri);

                // A URI that matches no stored connection ends the call, since there would be no
                // server or database name left to query.
                if (mbamConnection == null)
                    throw new ArgumentException("Unable to find MBAM Service Connection with Administration URI " + mbamAdministrationUri);

                sqlServer = mbamConnection.SqlServer;
                mbamRecoveryAndHardwareDatabase = mbamConnection.RecoveryAndHardwareDatabase;
            }

            // Computer name and reason are checked only after the connection lookup, so a missing
            // connection is reported before a missing name or reason.
            if (string.IsNullOrEmpty(computerName))
                throw new ArgumentNullException("ComputerName", "Computer name is required to use this action.");
            if (string.IsNullOrEmpty(reason))
                throw new ArgumentNullException("Reason", "Key request reason is required to use this action.");

            var recoveryIds = new List<RecoveryId>();
            var recoveryKeys = new List<RecoveryKey>();

            recoveryIds.Clear();
            _logger.LogDebug("GetRecoveryIdsForDevice() - SqlServer: " + sqlServer);
            _logger.LogDebug("GetRecoveryIdsForDevice() - SqlDatabase: " + mbamRecoveryAndHardwareDatabase);
            _logger.LogDebug("GetRecoveryIdsForDevice() - ComputerName: " + computerName);
            // Integrated Security makes the query run as the process's Windows identity, and the
            // using block disposes the connection even if the reader throws.
            using (SqlConnection connection = new SqlConnection("Server=" + sqlServer + ";Database=" + mbamRecoveryAndHardwareDatabase + ";Integrated Security=SSPI;")) {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand()) {
                    // Joins each key to its volume and each volume to its machines, giving one row
                    // per key with both update times and the key id.
                    cmd.CommandText = "SELECT [Keys].[LastUpdateTime] AS [KeyUpdateTime], [Volumes].[LastUpdateTime] AS [VolumeUpdateTime], [RecoveryKeyId] FROM [RecoveryAndHardwareCore].[Keys] " +
                        "JOIN [RecoveryAndHardwareCore].[Volumes] ON [Keys].VolumeId = [Volumes].Id " +
                        "JOIN [RecoveryAndHardwareCore].[Machines_Volumes] ON [Machines_Volumes].VolumeId = [Volumes].Id " +
                        "JOIN [RecoveryAndHardwareCore].[Machines] ON [Machines].Id = [Machines_Volumes].MachineId " +
                        "WHERE [Machines].[Name]=@Name ";
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = connection;
                    // Only the part before the first dot is matched, so PC01.domain.local queries
                    // for PC01, while a name without dots is used whole.
                    cmd.Parameters.AddWithValue("@Name", computerName.Split('.')[0]);
                    using (SqlDataReader reader = cmd.ExecuteReader()) {
                        // Ordinals are resolved once by column alias, so the loop below reads
                        // columns by position.
                        int keyUpdateIndex = reader.GetOrdinal("KeyUpdateTime");
                        int volumeUpdateIndex = reader.GetOrdinal("VolumeUpdateTime");
                        int recoveryIndex = reader.GetOrdinal("RecoveryKeyId");
                        _logger.LogDebug("GetRecoveryIdsForDevice() - keyUpdateIndex: " + keyUpdateIndex.ToString());
                        _logger.LogDebug("GetRecoveryIdsForDevice() - volumeUpdateIndex: " + volumeUpdateIndex.ToString());
                        _logger.LogDebug("GetRecoveryIdsForDevice() - recoveryIndex: " + recoveryIndex.ToString());
                        // A machine with no keys yields no rows, which leaves the id list empty,
                        // so no service calls are made and an empty list is returned.
                        while (reader.Read()) {
                            recoveryIds.Add(
                                new RecoveryId(reader.GetString(recoveryIndex), reader.GetDateTime(keyUpdateIndex), reader.GetDateTime(volumeUpdateIndex))
                            );
                        }
                    }
                }
            }

            // The service client is created after the SQL connection has closed and is disposed
            // once every key has been fetched.
            using (var mbamClient = GetClient(mbamAdministrationUri)) {
                // Keys are requested one at a time, and each call is awaited before the next, so
                // the result keeps the order of the SQL rows.
                foreach (var recoveryId in recoveryIds) {
                    // Every request carries the same reason code, and the key id sent is the
                    // RecoveryId's string form.
                    var gKeyResult = (await mbamClient.GetRecoveryKeyAsync(new MBAMAdministrationService.GetRecoveryKeyRequest() { reasonCode = reason, recoveryKeyId = recoveryId.ToString() })).GetRecoveryKeyResult;
                    // Fields are copied from the service reply, not from the SQL row, so the
                    // machine name, domain and update time are whatever the service returns.
                    recoveryKeys.Add(new RecoveryKey {
                        Domain = gKeyResult.MachineDomainName,
                        Key = gKeyResult.RecoveryKey,
                        KeyID = gKeyResult.RecoveryKeyId,
                        LastUpdateTime = gKeyResult.LastUpdateTime,
                        MachineName = gKeyResult.MachineName,
                        VolumeGuid = gKeyResult.VolumeGuid
                    });
                }
            }

            return recoveryKeys;
        }

        /// <summary>
        /// Asks the service directly for the machine's TPM password hash without touching SQL. Only
        /// the URI is checked, with IsNullOrEmpty, so a whitespace URI reaches GetClient and gets
        /// its parameterless client.
        /// </summary>
        public async Task<TpmHash> GetTpmHash(string computerName, string reason, string machineDomainName, string mbamAdministrationUri) {
            if (string.IsNullOrEmpty(mbamAdministrationUri))
                throw new ArgumentException("MBAM Administration URI must be provided to use this action.");

            using (var mbamClient = GetClient(mbamAdministrationUri)) {
                var tpmHash = (await mbamClient.GetTpmHashAsync(new MBAMAdministrationService.GetTpmHashRequest() { machineDomainName = machineDomainName, machineName = computerName, reasonCode = reason }));
                // Only the hash and its last update time are kept from the reply.
                return new TpmHash(tpmHash.GetTpmHashResult.TpmPasswordHash, tpmHash.GetTpmHashResult.LastUpdateTime);
            }
        }

        /// <summary>
        /// Works like GetTpmHash, but also sends the user name and user domain alongside the
        /// machine details to the service's GetTpmHashForUser operation.
        /// </summary>
        public async Task<TpmHash> GetTpmHashForUser(string computerName, string reason, string machineDomainName, string userName, string userDomainName, string mbamAdministrationUri) {
            if (string.IsNullOrEmpty(mbamAdministrationUri))
                throw new ArgumentException("MBAM Administration URI must be provided to use this action.");

            using (var mbamClient = GetClient(mbamAdministrationUri)) {
                var tpmHash = await mbamClient.GetTpmHashForUserAsync(new MBAMAdministrationService.GetTpmHashForUserRequest() { machineDomainName = machineDomainName, machineName = computerName, reasonCode = reason, userDomainName = userDomainName, userName = userName });
                return new TpmHash(tpmHash.GetTpmHashForUserResult.TpmPasswordHash, tpmHash.GetTpmHashForUserResult.LastUpdateTime);
            }
        }

        /// <summary>
        /// Reads compliance rows for one machine from the compliance status database, one
        /// MbamCompliance per volume joined to that machine. The SQL work is synchronous, and only
        /// the connection lookup is awaited.
        /// </summary>
        public async Task<IEnumerable<MbamCompliance>> GetMBAMCompliance(string computerName, string mbamAdministrationUri, string sqlServer = "", string csDatabase = "") {
            if (string.IsNullOrWhiteSpace(mbamAdministrationUri))
                throw new ArgumentException("MBAM Administration URI must be provided to use this action.");

            // The fallback here uses the connection's compliance status database, not the recovery
            // database that the key methods use.
            if (string.IsNullOrWhiteSpace(sqlServer) || string.IsNullOrWhiteSpace(csDatabase)) {
                MbamServiceConnectionDto mbamConnection = await GetMbamConnection(mbamAdministrationUri);

                if (mbamConnection == null)
                    throw new ArgumentException("Unable to find MBAM Service Connection with Administration URI " + mbamAdministrationUri);

                sqlServer = mbamConnection.SqlServer;
                csDatabase = mbamConnection.ComplianceStatusDatabase;
            }

            if (string.IsNullOrEmpty(computerName))
                throw new ArgumentNullException("ComputerName", "Computer name is required to use this action.");

            var mbamComplaince = new List<MbamCompliance>();

            using (SqlConnection connection = new SqlConnection("Server=" + sqlServer + ";Database=" + csDatabase + ";Integrated Security=SSPI;")) {
                _logger.LogDebug("GetMBAMCompliance() - SqlServer: " + sqlServer);
                _logger.LogDebug("GetMBAMCompliance() - SqlDatabase: " + csDatabase);
                _logger.LogDebug("GetMBAMCompliance() - ComputerName: " + computerName);
                connection.Open();
                using (SqlCommand cmd = new SqlCommand()) {
                    // The inner join to Domains drops any machine whose domain id has no matching
                    // row.
                    cmd.CommandText = "SELECT [Machines].[Name], [Domains].[DomainName], [Volumes].[Compliance] FROM [ComplianceCore].[Volumes] " +
                        "JOIN [ComplianceCore].[Machines_Volumes] ON [Machines_Volumes].VolumeId = [Volumes].Id " +
                        "JOIN [ComplianceCore].[Machines] ON [Machines].Id = [Machines_Volumes].MachineId " +
                        "JOIN [ComplianceCore].[Domains] ON [Domains].Id = [Machines].DomainId " +
                        "WHERE [Machines].[Name]=@Name ";
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = connection;
                    // As with recovery keys, only the host part before the first dot is compared
                    // with Machines.Name.
                    cmd.Parameters.AddWithValue("@Name", computerName.Split('.')[0]);
                    using (SqlDataReader reader = cmd.ExecuteReader()) {
                        int nameIndex = reader.GetOrdinal("Name");
                        int domainIndex = reader.GetOrdinal("DomainName");
                        int complianceIndex = reader.GetOrdinal("Compliance");
                        _logger.LogDebug("GetMBAMCompliance() - NameIndex: " + nameIndex.ToString());
                        _logger.LogDebug("GetMBAMCompliance() - DomainIndex: " + domainIndex.ToString());
                        _logger.LogDebug("GetMBAMCompliance() - ComplianceIndex: " + complianceIndex.ToString());
                        while (reader.Read()) {
                            mbamComplaince.Add(
                                new MbamCompliance(reader.GetString(nameIndex), reader.GetString(domainIndex), reader.GetInt32(complianceIndex))
                            );
                        }
                    }
                }
            }

            return mbamComplaince;
        }

        /// <summary>
        /// Reads volume compliance for every machine and passes it to the callback in batches of
        /// ten while reading. Rows left after the last full batch are not passed to the callback;
        /// they are what the method returns. With 23 rows the callback gets rows 1 to 10 and 11 to
        /// 20, and the method returns the last 3, while with exactly 20 rows it returns an empty
        /// list.
        /// </summary>
        public async Task<IEnumerable<MbamCompliance>> GetMBAMComplianceALL(IGenericCallback<MbamCompliance> callback, string mbamAdministrationUri, string sqlServer = "", string csDatabase = "") {
            if (string.IsNullOrWhiteSpace(mbamAdministrationUri))
                throw new ArgumentException("MBAM Administration URI must be provided to use this action.");

            if (string.IsNullOrWhiteSpace(sqlServer) || string.IsNullOrWhiteSpace(csDatabase)) {
                MbamServiceConnectionDto mbamConnection = await GetMbamConnection(mbamAdministrationUri);

                if (mbamConnection == null)
                    throw new ArgumentException("Unable to find MBAM Service Connection with Administration URI " + mbamAdministrationUri);

                sqlServer = mbamConnection.SqlServer;
                csDatabase = mbamConnection.ComplianceStatusDatabase;
            }

            var mbamComplaince = new List<MbamCompliance>();

            _logger.LogDebug("GetMBAMCompliance() - SqlServer: " + sqlServer);
            _logger.LogDebug("GetMBAMCompliance() - SqlDatabase: " + csDatabase);
            using (SqlConnection connection = new SqlConnection("Server=" + sqlServer + ";Database=" + csDatabase + ";Integrated Security=SSPI;")) {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand()) {
                    // With no WHERE clause, the result covers every machine and volume pair that
                    // has a matching domain row.
                    cmd.CommandText = "SELECT [Machines].[Name], [Domains].[DomainName], [Volumes].[Compliance] FROM [ComplianceCore].[Volumes] " +
                        "JOIN [ComplianceCore].[Machines_Volumes] ON [Machines_Volumes].VolumeId = [Volumes].Id " +
                        "JOIN [ComplianceCore].[Machines] ON [Machines].Id = [Machines_Volumes].MachineId " +
                        "JOIN [ComplianceCore].[Domains] ON [Domains].Id = [Machines].DomainId ";
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = connection;
                    using (SqlDataReader reader = cmd.ExecuteReader()) {
                        int nameIndex = reader.GetOrdinal("Name");
                        int domainIndex = reader.GetOrdinal("DomainName");
                        int complianceIndex = reader.GetOrdinal("Compliance");
                        _logger.LogDebug("GetMBAMComplianceALL() - NameIndex: " + nameIndex.ToString());
                        _logger.LogDebug("GetMBAMComplianceALL() - DomainIndex: " + domainIndex.ToString());
                        _logger.LogDebug("GetMBAMComplianceALL() - ComplianceIndex: " + complianceIndex.ToString());
                        int index = 0;
                        while (reader.Read()) {
                            mbamComplaince.Add(
                                new MbamCompliance(reader.GetString(nameIndex), reader.GetString(domainIndex), reader.GetInt32(complianceIndex))
                            );
                            index++;
                            // The index counts every row read so far, so a batch goes out on every
                            // tenth row. The list is then replaced rather than cleared, so this
                            // method no longer adds to the list the callback received.
                            if (index % 10 == 0) {
                                // The callback is awaited while the reader and connection stay
                                // open, so a slow callback holds the connection for that long.
                                await callback.Invoke(mbamComplaince);
                                mbamComplaince = new List<MbamCompliance>();
                            }
                        }
                    }
                }
            }

            return mbamComplaince;
        }

        /// <summary>
        /// Lists the names of machines with at least one volume that has a non-null recovery key,
        /// passing them to the callback in batches of ten. Names left after the last full batch are
        /// returned rather than sent. A blank server or database falls back to the connection's
        /// recovery database.
        /// </summary>
        public async Task<IEnumerable<string>> GetMachinesWithMBAMKeys(IGenericCallback<string> callback, string mbamAdministrationUri, string sqlServer, string sqlDatabase) {
            if (string.IsNullOrWhiteSpace(mbamAdministrationUri))
                throw new ArgumentException("MBAM Administration URI must be provided to use this action.");

            if (string.IsNullOrWhiteSpace(sqlServer) || string.IsNullOrWhiteSpace(sqlDatabase)) {
                MbamServiceConnectionDto mbamConnection = await GetMbamConnection(mbamAdministrationUri);

                if (mbamConnection == null)
                    throw new ArgumentException("Unable to find MBAM Service Connection with Administration URI " + mbamAdministrationUri);

                sqlServer = mbamConnection.SqlServer;
                sqlDatabase = mbamConnection.RecoveryAndHardwareDatabase;
            }

            var machineNames = new List<string>();

            _logger.LogDebug("GetMachinesWithMBAMKeys() - SqlServer: " + sqlServer);
            _logger.LogDebug("GetMachinesWithMBAMKeys() - SqlDatabase: " + sqlDatabase);
            using (SqlConnection connection = new SqlConnection("Server=" + sqlServer + ";Database=" + sqlDatabase + ";Integrated Security=SSPI;")) {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand()) {
                    // DISTINCT returns each machine name once, even when the machine has several
                    // volumes with keys.
                    cmd.CommandText = "SELECT DISTINCT [Machines].[Name] FROM [RecoveryAndHardwareCore].[Machines] " +
                        "JOIN [RecoveryAndHardwareCore].[Machines_Volumes] ON [Machines_Volumes].MachineId = [Machines].Id " +
                        "JOIN [RecoveryAndHardwareCore].[Keys] ON [Keys].VolumeId = [Machines_Volumes].VolumeId " +
                        "Where [Keys].[RecoveryKey] IS NOT NULL ";
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = connection;
                    using (SqlDataReader reader = cmd.ExecuteReader()) {
                        int nameIndex = reader.GetOrdinal("Name");
                        _logger.LogDebug("GetMachinesWithMBAMKeys() - nameIndex: " + nameIndex.ToString());
                        int index = 0;
                        while (reader.Read()) {
                            machineNames.Add(reader.GetString(nameIndex));
                            index++;
                            // Uses the same batching on every tenth row as the compliance listing,
                            // so 25 names send two batches of ten and return the remaining 5.
                            if (index % 10 == 0) {
                                await callback.Invoke(machineNames);
                                machineNames = new List<string>();
                            }
                        }
                    }
                }
            }

            return machineNames;
        }

        /// <summary>
        /// Works like GetMachinesWithMBAMKeys but pairs each name with its domain. It also sends
        /// the final partial batch to the callback, so every device reaches the callback and the
        /// returned list is empty whenever the method completes.
        /// </summary>
        public async Task<IEnumerable<MbamDevice>> GetMachinesWithMBAMKeys_v2(IGenericCallback<MbamDevice> callback, string mbamAdministrationUri, string sqlServer, string sqlDatabase) {
            if (string.IsNullOrWhiteSpace(mbamAdministrationUri))
                throw new ArgumentException("MBAM Administration URI must be provided to use this action.");

            if (string.IsNullOrWhiteSpace(sqlServer) || string.IsNullOrWhiteSpace(sqlDatabase)) {
                MbamServiceConnectionDto mbamConnection = await GetMbamConnection(mbamAdministrationUri);

                if (mbamConnection == null)
                    throw new ArgumentException("Unable to find MBAM Service Connection with Administration URI " + mbamAdministrationUri);

                sqlServer = mbamConnection.SqlServer;
                sqlDatabase = mbamConnection.RecoveryAndHardwareDatabase;
            }

            var mbamDevices = new List<MbamDevice>();

            _logger.LogDebug("GetMachinesWithMBAMKeys() - SqlServer: " + sqlServer);
            _logger.LogDebug("GetMachinesWithMBAMKeys() - SqlDatabase: " + sqlDatabase);
            using (SqlConnection connection = new SqlConnection("Server=" + sqlServer + ";Database=" + sqlDatabase + ";Integrated Security=SSPI;")) {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand()) {
                    // DISTINCT applies to name and domain together, so the same name in two
                    // domains gives two devices, and machines with no matching Domains row are
                    // left out.
                    cmd.CommandText = "SELECT DISTINCT [Machines].[Name], [Domains].[DomainName] FROM [RecoveryAndHardwareCore].[Machines] " +
                        "JOIN [RecoveryAndHardwareCore].[Machines_Volumes] ON [Machines_Volumes].MachineId = [Machines].Id " +
                        "JOIN [RecoveryAndHardwareCore].[Keys] ON [Keys].VolumeId = [Machines_Volumes].VolumeId " +
                        "JOIN [RecoveryAndHardwareCore].[Domains] ON [Domains].Id = [Machines].DomainId " +
                        "Where [Keys].[RecoveryKey] IS NOT NULL ";
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = connection;
                    using (SqlDataReader reader = cmd.ExecuteReader()) {
                        int nameIndex = reader.GetOrdinal("Name");
                        int domainIndex = reader.GetOrdinal("DomainName");
                        _logger.LogDebug("GetMachinesWithMBAMKeys() - nameIndex: " + nameIndex.ToString());
                        _logger.LogDebug("GetMachinesWithMBAMKeys() - DomainIndex: " + domainIndex.ToString());
                        int index = 0;
                        while (reader.Read()) {
                            mbamDevices.Add(new MbamDevice(reader.GetString(nameIndex), reader.GetString(domainIndex)));
                            index++;
                            if (index % 10 == 0) {
                                await callback.Invoke(mbamDevices);
                                mbamDevices = new List<MbamDevice>();
                            }
                        }
                    }
                }
            }

            // Sends the remainder: with 23 rows the callback gets 10, 10, then 3. With exactly 20
            // rows nothing is left, so no empty batch is sent.
            if (mbamDevices.Any()) {
                await callback.Invoke(mbamDevices);
                mbamDevices = new List<MbamDevice>();
            }

            return mbamDevices;
        }

        /// <summary>
        /// Builds a service client for the given address and picks the binding from its scheme,
        /// ignoring case. Both bindings authenticate with Windows credentials and allow the service
        /// to impersonate the caller.
        /// </summary>
        private MBAMAdministrationService.AdministrationServiceClient GetClient(string server) {
            if (string.IsNullOrEmpty(server))
                throw new Exception("Empty MBAM Administration URI");
            // https must be tested before http, because every https address also starts with http.
            if (server.ToLower().StartsWith("https")) {
                // Transport security sends the call over TLS and carries the Windows credential in
                // the HTTPS exchange.
                var binding = new WSHttpBinding() {
                    Security = {
                        Mode = SecurityMode.Transport,
                        Transport = {
                            ClientCredentialType = HttpClientCredentialType.Windows
                        }
                    }
                };
                var client = new MBAMAdministrationService.AdministrationServiceClient(binding, new EndpointAddress(server));
                client.ClientCredentials.Windows.AllowedImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Impersonation;
                return client;
            }
            if (server.ToLower().StartsWith("http")) {
                // TransportCredentialOnly authenticates with Windows credentials over plain HTTP,
                // without TLS.
                var binding = new BasicHttpBinding() {
                    Security = {
                        Mode = BasicHttpSecurityMode.TransportCredentialOnly,
                        Transport = {
                            ClientCredentialType = HttpClientCredentialType.Windows
                        }
                    }
                };
                var client = new MBAMAdministrationService.AdministrationServiceClient(binding, new EndpointAddress(server));
                client.ClientCredentials.Windows.AllowedImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Impersonation;
                return client;
            }
            // Any other address, including one with only whitespace, gets the parameterless
            // constructor, which does not use the given address at all.
            return new MBAMAdministrationService.AdministrationServiceClient();
        }

        /// <summary>
        /// Finds the first stored MBAM service connection whose administration URI equals the given
        /// one, ignoring case, or returns null if none matches. All connections are listed on every
        /// call, and if there are duplicates, the first in the provider's order wins.
        /// </summary>
        private async Task<MbamServiceConnectionDto> GetMbamConnection(string mbamAdministrationUri) {
            return (await _serviceConnectionProvider.ListMbamServiceConnections()).Where(s => s.AdministrationServiceUri.Equals(mbamAdministrationUri, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

    }
}
