using Microsoft.Graph;
using Obvilix.Core.Plugins.AzureActiveDirectory;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    /// <summary>
    /// A Graph client for the app registration (client ID, tenant ID) of an Azure Active Directory
    /// service connection; the host's credential provider holds the secret or certificate.
    /// </summary>
    public class GraphServiceClientProvider : IGraphServiceClientProvider
    {
        private readonly IAzureTokenCredentialProvider _credentialProvider;

        public GraphServiceClientProvider(IAzureTokenCredentialProvider credentialProvider)
        {
            _credentialProvider = credentialProvider;
        }

        public async Task<GraphServiceClient> GetGraphServiceClientAsync(string clientId, string tenantId)
        {
            return new GraphServiceClient(await _credentialProvider.GetCredential(tenantId, clientId));
        }
    }
}
