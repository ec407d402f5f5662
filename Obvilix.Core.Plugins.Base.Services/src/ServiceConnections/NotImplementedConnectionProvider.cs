/*
 * Fulfils the service connection provider contract with members that each throw
 * NotImplementedException, so every call fails at once instead of returning empty data. It can
 * stand in wherever the interface is required, but nothing may actually call it. A caller that
 * needs a working provider must be given a different implementation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Dto;

namespace Obvilix.Core.Plugins.Base.Services.ServiceConnections
{
    internal class NotImplementedConnectionProvider : IServiceConnectionProvider
    {
        public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "")
        {
            // None of these methods is async, so the exception is thrown by the call itself and is
            // never stored in a returned Task. A caller that keeps the task and awaits it later
            // gets the failure at the call site, not at the await.
            throw new NotImplementedException();
        }

        public Task CreateMbamServiceConnection(string MbamAdministrationUri, string MbamRecoveryAndHardwareDatabase, string MbamComplianceStatusDatabase, string sqlServer, bool confirmed, string proxyCertificate = "")
        {
            throw new NotImplementedException();
        }

        public Task CreateMemcmServiceConnection(string smsProvider, string siteCode, bool confirmed, string sqlServer = "",
            string SqlDatabase = "", string proxyCertificate = "")
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Lookups fail the same way, so a caller cannot tell a missing connection from an
        /// unsupported provider.
        /// </summary>
        public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode)
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<T>> GetServiceConnectionsByType<T>()
            where T : ServiceConnectionDto
        {
            // The constraint on T is only checked at compile time; every permitted type still
            // reaches the throw.
            throw new NotImplementedException();
        }

        public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections()
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc />
        public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections()
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections()
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections()
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections()
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc />
        public Task CreateCopilotGatewayServiceConnection(int azureConnectionID, uint interval, bool confirmed)
        {
            // Arguments are never examined before the throw, so any id or interval fails
            // identically.
            throw new NotImplementedException();
        }

        /// <inheritdoc />
        public Task<IEnumerable<CopilotGatewayServiceConnectionDto>> ListCopilotGatewayServiceConnections()
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc />
        public Task<SmtpServiceConnectionPwdResponse> GetSmtpServiceConnectionByServerName(string serverName)
        {
            throw new NotImplementedException();
        }
    }
}
