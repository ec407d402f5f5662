using System.Threading.Tasks;
using Azure.Core;

namespace Obvilix.Core.Plugins.AzureActiveDirectory
{
    /// <summary>
    /// <para>Provides a token credential for a service principal</para>
    /// </summary>
    /// <example>
    /// <code>
    ///     new GraphServiceClient(await _credentialProvider.GetCredential(tenantId, clientId))
    /// </code>
    /// </example>
    /// <remarks>This interface and its usage prevent sensitive information like certificate or secret to appear in consumers of this plugin</remarks>
    public interface IAzureTokenCredentialProvider
    {
        Task<TokenCredential> GetCredential(string tenantId, string clientId);
    }
}
