/*
 * Implements IAzureTokenCredentialProvider by throwing NotImplementedException for every tenant
 * and client instead of returning a credential.
 */
using System.Threading.Tasks;
using Azure.Core;

namespace Obvilix.Core.Plugins.AzureActiveDirectory
{
    public class NotImplementedAzureTokenCredentialProvider : IAzureTokenCredentialProvider
    {
        public Task<TokenCredential> GetCredential(string tenantId, string clientId)
        {
            throw new System.NotImplementedException();
        }
    }
}
