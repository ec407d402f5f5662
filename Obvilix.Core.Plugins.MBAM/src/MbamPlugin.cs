/*
 * Checks that an MBAM deployment is reachable by opening SQL connections to two of its databases
 * and then calling its administration web service. TestMbamServiceConnection awaits each check in
 * turn, so the first failure throws and the later checks do not run. Success is shown only by
 * returning without an exception.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.MBAM.Abstractions;
using System;
using System.Data.SqlClient;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.MBAM
{
    public class MbamPlugin : IMbamPlugin, IObvilixServerPluginInterface
    {
        /// <summary>
        /// The checks run in this order: the recovery-and-hardware database, the compliance-status
        /// database, then the service. The proxyCertificate argument is not read here.
        /// </summary>
        public async Task TestMbamServiceConnection(string mbamAdministrationUri, string sqlServer, string mbamRecoveryAndHardwareDatabase, string mbamComplianceStatusDatabase, string proxyCertificate)
        {
            await this.VerifyMbamDatabase(sqlServer, mbamRecoveryAndHardwareDatabase);
            await this.VerifyMbamDatabase(sqlServer, mbamComplianceStatusDatabase);
            await this.VerifyMbamAdminService(mbamAdministrationUri);
        }

        /// <summary>
        /// Throws if the URI is not absolute or its scheme is not http or https. Otherwise, a
        /// completed GetTopology call counts as a reachable service.
        /// </summary>
        private async Task VerifyMbamAdminService(string administrationServiceUri)
        {
            MBAMAdministrationService.AdministrationServiceClient administrationServiceClient = null;

            Uri uriResult;
            if (!Uri.TryCreate(administrationServiceUri, UriKind.Absolute, out uriResult))
            {
                throw new Exception($"'{administrationServiceUri}' is not a value URI.");
            }

            if (uriResult.Scheme != Uri.UriSchemeHttp && uriResult.Scheme != Uri.UriSchemeHttps)
            {
                throw new Exception($"'{administrationServiceUri}' is not a value URL.");
            }

            // The https test must come first. Every https URL also starts with http, so swapping
            // the branches would send https addresses to the plain-HTTP binding.
            if (administrationServiceUri.ToLower().StartsWith("https"))
            {
                // Over HTTPS, transport security encrypts the channel and authenticates the caller
                // with Windows credentials.
                WSHttpBinding saml = new WSHttpBinding();
                saml.Security.Mode = SecurityMode.Transport;
                saml.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
                //Configure Https
                using (administrationServiceClient = new MBAMAdministrationService.AdministrationServiceClient(saml, new EndpointAddress(administrationServiceUri)))
                {
                    administrationServiceClient.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
                    if (administrationServiceClient is null)
                    {
                        throw new Exception("Failed to connect to MBAM server for unknown reasons.");
                    }
                    // The response is discarded, because only whether the call completes or throws
                    // matters.
                    await administrationServiceClient.GetTopologyAsync(new MBAMAdministrationService.GetTopologyRequest());
                }
            }
            else if (administrationServiceUri.ToLower().StartsWith("http"))
            {
                // Configure Http
                BasicHttpBinding saml = new BasicHttpBinding();
                // Over plain HTTP, TransportCredentialOnly still sends Windows credentials but
                // does not encrypt the traffic.
                saml.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
                saml.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
                using (administrationServiceClient = new MBAMAdministrationService.AdministrationServiceClient(saml, new EndpointAddress(administrationServiceUri)))
                {
                    administrationServiceClient.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
                    if (administrationServiceClient is null)
                    {
                        throw new Exception("Failed to connect to MBAM server for unknown reasons.");
                    }
                    await administrationServiceClient.GetTopologyAsync(new MBAMAdministrationService.GetTopologyRequest());
                }
            }
        }

        /// <summary>
        /// Succeeds only if a connection to the named database opens. Null names become empty
        /// strings rather than being passed to the builder.
        /// </summary>
        private async Task VerifyMbamDatabase(string sqlServer, string sqlDatabase)
        {
            bool success = false;
            WindowsIdentity identity = null;
            try
            {
                identity = WindowsIdentity.GetCurrent();
                using (identity.Impersonate())
                {
                    SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder();
                    connectionStringBuilder.DataSource = sqlServer ?? string.Empty;
                    connectionStringBuilder.InitialCatalog = sqlDatabase ?? string.Empty;
                    // No password is placed in the string. The connection authenticates as the
                    // Windows account in effect when it opens.
                    connectionStringBuilder.IntegratedSecurity = true;
                    using (SqlConnection connection = new SqlConnection(connectionStringBuilder.ConnectionString))
                    {
                        await connection.OpenAsync();
                        if (connection.State == System.Data.ConnectionState.Open)
                        {
                            success = true;
                        }
                    }
                }

                try
                {
                    identity.Dispose();
                }
                catch
                {
                }

                // This is reached only if nothing threw. Success is still false if the connection
                // opened without reporting the Open state.
                if (!success)
                {
                    throw new Exception($"Unable to connect to MBAM Sql Instance/Database {sqlServer}/{sqlDatabase}");
                }
            }
            catch (Exception ex)
            {
                identity?.Dispose();
                throw new Exception($"Unable to connect to MBAM Sql Instance/Database {sqlServer}/{sqlDatabase}: {ex.Message}");
            }
        }
    }
}
