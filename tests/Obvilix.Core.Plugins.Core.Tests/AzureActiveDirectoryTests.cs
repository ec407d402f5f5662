using Azure.Core;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.AzureActiveDirectory;
using Xunit;

namespace Obvilix.Core.Plugins.Core.Tests;

public class AzureActiveDirectoryTests
{
    /// <summary>
    /// Stands where the host's credential provider hands out the saved connection's credential: it records the token
    /// request the Graph client makes and refuses it, so nothing leaves the machine.
    /// </summary>
    private class RecordingCredentialProvider : IAzureTokenCredentialProvider
    {
        public List<(string TenantId, string ClientId)> Requests { get; } = new();
        public List<string[]> Scopes { get; } = new();

        public Task<TokenCredential> GetCredential(string tenantId, string clientId)
        {
            Requests.Add((tenantId, clientId));
            return Task.FromResult(DelegatedTokenCredential.Create((context, cancellationToken) =>
            {
                Scopes.Add(context.Scopes);
                throw new InvalidOperationException("sign-in refused by the test");
            }));
        }
    }

    [Fact]
    public void Saved_connection_test_asks_the_credential_provider_for_a_graph_token()
    {
        var credentials = new RecordingCredentialProvider();
        using var host = new CoreHost(s => s.AddSingleton<IAzureTokenCredentialProvider>(credentials));
        host.License.Statuses.Add(new ObvilixLicenseTypeStatus { LicenseType = LicenseType.NoVerification, Status = ObvilixLicenseFileStatus.Valid });

        var result = Assert.Single(host.Run("AzureActiveDirectory", "TestServiceConnection", new Dictionary<string, object>
        {
            ["TenantId"] = "11111111-1111-1111-1111-111111111111", ["ClientId"] = "22222222-2222-2222-2222-222222222222", ["ProxyCertificate"] = ""
        })).Result;

        Assert.False(result.IsSuccessful);
        Assert.Contains("sign-in refused by the test", result.ErrorMessage);
        Assert.Equal(("11111111-1111-1111-1111-111111111111", "22222222-2222-2222-2222-222222222222"), Assert.Single(credentials.Requests));
        Assert.Equal(new[] { "https://graph.microsoft.com/.default" }, Assert.Single(credentials.Scopes));
    }
}
