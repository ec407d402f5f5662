/*
 * Builds an unopened SqlConnection to a ConfigMgr site database, using the SQL server and database
 * names from the service connection for the given SMS Provider and site code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer
{
    public class ConfigMgrDbConnectionFactoryEi : IConfigMgrDbConnectionFactoryEi
    {
        /// <summary>
        /// Starts with a semicolon because it is appended directly after the database name; it
        /// selects Windows integrated authentication.
        /// </summary>
        private readonly string _sqlConnectionOptions = ";Integrated Security=SSPI;TrustServerCertificate=True;MultiSubnetFailover=True;";

        public ConfigMgrDbConnectionFactoryEi() { }

        public async Task<IDbConnection> Create(string smsProvider, string siteCode, IServiceConnectionProvider serviceConnectionProvider)
        {
            var cs = await serviceConnectionProvider.GetMemcmServiceConnection(smsProvider, siteCode);
            var dbName = cs.Database;
            var serverName = cs.SqlServer;

            // Throws rather than build a connection string with an empty server or database.
            if (string.IsNullOrEmpty(serverName) || string.IsNullOrEmpty(dbName))
            {
                throw new Exception("SQL Server or Database is not configured correctly in the service connection settings.");
            }
            return new SqlConnection($"Server={serverName};Database={dbName}{_sqlConnectionOptions}");
        }
    }
}
