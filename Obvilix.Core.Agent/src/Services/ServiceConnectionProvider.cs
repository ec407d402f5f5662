/*
 * Satisfies IServiceConnectionProvider for the agent without keeping any state, so calls may come
 * in any order. None of the methods is async, so the NotSupportedException is raised at the call
 * itself, before a Task exists, rather than when a caller awaits one.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;

namespace Obvilix.Core.Agent.Services
{
    /// <summary>
    /// Service connections cannot be managed from the agent; every operation throws
    /// NotSupportedException.
    /// </summary>
    internal class ServiceConnectionProvider : IServiceConnectionProvider
    {
        #region Unsupported Operations
        /// <summary>
        /// Creating Active Directory connections is not available here, whatever arguments are
        /// passed.
        /// </summary>
        public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "")
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// No argument, including the optional proxyCertificate, is read before the throw, so
        /// invalid URIs or database names produce the same exception as valid ones.
        /// </summary>
        public Task CreateMbamServiceConnection(string MbamAdministrationUri, string MbamRecoveryAndHardwareDatabase, string MbamComplianceStatusDatabase, string sqlServer, bool confirmed, string proxyCertificate = "")
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The empty-string defaults for the SQL values make no difference, because nothing is
        /// read.
        /// </summary>
        public Task CreateMemcmServiceConnection(string smsProvider, string siteCode, bool confirmed, string sqlServer = "", string SqlDatabase = "", string proxyCertificate = "")
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Callers get an exception rather than null, so code that checks for a missing MEMCM
        /// connection by testing for null never reaches that check.
        /// </summary>
        public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The generic query is unsupported for every ServiceConnectionDto type.
        /// </summary>
        public Task<IEnumerable<T>> GetServiceConnectionsByType<T>() where T : ServiceConnectionDto
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The list methods never return an empty sequence, so a caller that treats "no
        /// connections" as an empty list has to catch NotSupportedException.
        /// </summary>
        public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections()
        {
            throw new NotSupportedException();
        }

        public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections()
        {
            throw new NotSupportedException();
        }

        public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections()
        {
            throw new NotSupportedException();
        }

        public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections()
        {
            throw new NotSupportedException();
        }

        public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Copilot gateway connections are also unsupported, for both creating and listing.
        /// </summary>
        public Task CreateCopilotGatewayServiceConnection(int azureConnectionID, int interval, bool confirmed)
        {
            // azureConnectionID and interval are not checked for range or existence; zero or
            // negative values fail in the same way.
            throw new NotSupportedException();
        }

        public Task<IEnumerable<CopilotGatewayServiceConnectionDto>> ListCopilotGatewayServiceConnections()
        {
            throw new NotSupportedException();
        }
        #endregion Unsupported operations
    }
}
