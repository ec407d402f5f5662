using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Dto;

namespace Obvilix.Core.Plugins.Base.Services.ServiceConnections
{
    /// <summary>
    /// Reads and creates the service connections (ConfigMgr, Active Directory, MBAM, SMTP) plugins use.
    /// </summary>
    public interface IServiceConnectionProvider
    {
        Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "");

        Task CreateMbamServiceConnection(string MbamAdministrationUri, string MbamRecoveryAndHardwareDatabase, string MbamComplianceStatusDatabase, string sqlServer, bool confirmed, string proxyCertificate = "");

        Task CreateMemcmServiceConnection(string smsProvider, string siteCode, bool confirmed, string sqlServer = "", string SqlDatabase = "", string proxyCertificate = "");

        Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode);

        Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections();

        Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections();

        Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections();

        Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections();

        Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections();
    }
}
