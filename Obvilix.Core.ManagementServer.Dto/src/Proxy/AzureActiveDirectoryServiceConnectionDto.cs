/*
 * Holds the tenant id, client id and client secret for an Azure Active Directory service
 * connection.
 */
namespace Obvilix.Core.ManagementServer.Dto.Proxy
{
    public class AzureActiveDirectoryServiceConnectionDto
    {
        public string TenantId { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
    }
}
