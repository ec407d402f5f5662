/*
 * Answers service-connection lookups by handing each read straight to the RmsHttpClient given at
 * construction, so results are exactly what that client returns. The three create methods and the
 * SMTP listing throw NotSupportedException. Code that works through the IServiceConnectionProvider
 * interface must avoid those calls when this implementation is in use.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;

namespace Obvilix.Core.ConsoleExtension.Services.ServiceConnections
{
    internal class RmsServiceConnectionProvider : IServiceConnectionProvider
    {
        private readonly RmsHttpClient _httpClient;
        public RmsServiceConnectionProvider(RmsHttpClient httpClient)
        {
            _httpClient  = httpClient;
        }

        /// <summary>
        /// Unlike the list methods, this one awaits the client call. Its result is nullable, so
        /// callers must handle a null connection.
        /// </summary>
        public async Task<MemcmServiceConnectionDto?> GetMemcmServiceConnection(string smsProvider, string siteCode)
        {
            return await _httpClient.GetMemcmServiceConnection(smsProvider, siteCode);
        }

        /// <summary>
        /// The list methods pass the client's task through without awaiting it, so the caller
        /// awaits the HTTP call directly.
        /// </summary>
        public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections()
        {
            return _httpClient.ListActiveDirectoryServiceConnections();
        }

        public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections()
        {
            return _httpClient.ListAzureActiveDirectoryServiceConnections();
        }

        public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections()
        {
            return _httpClient.ListMbamServiceConnections();
        }

        public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections()
        {
            return _httpClient.ListMemcmServiceConnections();
        }

        // Service connections are created and held on the management server; the console only reads them.
        public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "")
        {
            throw new NotSupportedException();
        }

        public Task CreateMbamServiceConnection(string MbamAdministrationUri, string MbamRecoveryAndHardwareDatabase, string MbamComplianceStatusDatabase, string sqlServer, bool confirmed, string proxyCertificate = "")
        {
            throw new NotSupportedException();
        }

        public Task CreateMemcmServiceConnection(string smsProvider, string siteCode, bool confirmed, string sqlServer = "", string SqlDatabase = "", string proxyCertificate = "")
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// SMTP connections cannot be listed here either. The call throws rather than returning an
        /// empty sequence, so callers cannot read it as none configured.
        /// </summary>
        public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections()
        {
            throw new NotSupportedException();
        }
    }
}
