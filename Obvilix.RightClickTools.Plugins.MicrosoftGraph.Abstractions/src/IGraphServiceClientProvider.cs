/*
 * Asynchronously supplies a Graph client for a given clientId and tenantId pair.
 */
using Microsoft.Graph;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    public interface IGraphServiceClientProvider
    {
        Task<GraphServiceClient> GetGraphServiceClientAsync(string clientId, string tenantId);
    }
}
