using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Administration;
using Obvilix.Core.Plugins.Administration.Abstractions;
using Obvilix.Core.Plugins.AzureActiveDirectory;
using Obvilix.Core.Plugins.AzureActiveDirectory.Abstractions;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.ConfigMgrClient;
using Obvilix.Core.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.Core.Plugins.ConfigMgrServer;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Core.Plugins.MBAM;
using Obvilix.Core.Plugins.MBAM.Abstractions;
using Xunit;

namespace Obvilix.Core.Plugins.Core.Tests;

/// <summary>The licence statuses the host's licence provider reports.</summary>
public class LicenseState
{
    public List<ObvilixLicenseTypeStatus> Statuses { get; } = new();
}

public class TestLicenseProvider(LicenseState state) : ILicenseProvider
{
    public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses() =>
        Task.FromResult(Enumerable.Empty<LicenseManifest<ObvilixLicense>>());

    public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() =>
        Task.FromResult<IEnumerable<ObvilixLicenseTypeStatus>>(state.Statuses);
}

/// <summary>A host without service connections (the agent's offline mode keeps none).</summary>
public class NoServiceConnections : IServiceConnectionProvider
{
    public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
    public Task CreateMbamServiceConnection(string MbamAdministrationUri, string MbamRecoveryAndHardwareDatabase, string MbamComplianceStatusDatabase, string sqlServer, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
    public Task CreateMemcmServiceConnection(string smsProvider, string siteCode, bool confirmed, string sqlServer = "", string SqlDatabase = "", string proxyCertificate = "") => throw new NotSupportedException();
    public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode) => throw new NotSupportedException();
    public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections() => Task.FromResult(Enumerable.Empty<ActiveDirectoryServiceConnectionDto>());
    public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections() => Task.FromResult(Enumerable.Empty<AzureActiveDirectoryServiceConnectionDto>());
    public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections() => Task.FromResult(Enumerable.Empty<MbamServiceConnectionDto>());
    public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections() => Task.FromResult(Enumerable.Empty<MemcmServiceConnectionDto>());
    public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections() => Task.FromResult(Enumerable.Empty<SmtpServiceConnectionDto>());
    public Task CreateCopilotGatewayServiceConnection(int azureConnectionID, uint interval, bool confirmed) => throw new NotSupportedException();
    public Task<IEnumerable<CopilotGatewayServiceConnectionDto>> ListCopilotGatewayServiceConnections() => Task.FromResult(Enumerable.Empty<CopilotGatewayServiceConnectionDto>());
    public Task<SmtpServiceConnectionPwdResponse> GetSmtpServiceConnectionByServerName(string serverName) => throw new NotSupportedException();
}

/// <summary>
/// A host as the agent's offline mode builds it (Obvilix.Core.Agent AddOfflineObvilixAgentCoreServices): Obvilix.Core.Plugins.Administration's setting provider and
/// cache over the SQLite AdministrationContext, and the core plug-ins registered with AddPlugin. The Active Directory
/// plug-in is left out: its contract's types use System.DirectoryServices.AccountManagement, which Mono lacks.
/// </summary>
public sealed class CoreHost : IDisposable
{
    private readonly string _dbPath = Path.Combine(Path.GetTempPath(), "obvilix-core-plugins-" + Guid.NewGuid() + ".db");

    public CoreHost(Action<IServiceCollection> configure = null)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddCommonCore();
        services.AddSingleton(License);
        services.AddScoped<Obvilix.Core.Plugins.Administration.Services.ISettingCache, Obvilix.Core.Plugins.Administration.Services.SettingCache>();
        services.AddTransient<Obvilix.Analytics.IAnalyticsSettings, Obvilix.Core.Plugins.Administration.Services.SettingProvider>();
        services.AddObvilixBasePlugins<Obvilix.Core.Plugins.Administration.Services.SettingProvider, TestLicenseProvider, NoServiceConnections>(
            new ObvilixPluginOptions { SqliteDbConnectionString = $"Data Source={_dbPath}" });

        services.AddPlugin<IAdministrationPlugin, AdministrationPlugin>();
        services.AddPlugin<IAzureActiveDirectoryPlugin, AzureActiveDirectoryPlugin>();
        services.AddPlugin<IMbamPlugin, MbamPlugin>();
        services.AddPlugin<IConfigMgrServerPlugin, ConfigMgrServerPlugin>();
        services.AddPlugin<IConfigMgrClientPlugin, ConfigMgrClientPlugin>();
        services.AddSingleton<IAzureTokenCredentialProvider, NotImplementedAzureTokenCredentialProvider>();
        configure?.Invoke(services);

        Services = services.BuildServiceProvider();

        // the settings database is migrated and filled with the setting defaults when the host starts
        foreach (var hosted in Services.GetServices<IHostedService>())
        {
            hosted.StartAsync(CancellationToken.None).GetAwaiter().GetResult();
        }
    }

    public LicenseState License { get; } = new();

    public ServiceProvider Services { get; }

    public void Dispose()
    {
        Services.Dispose();
        File.Delete(_dbPath);
    }

    /// <summary>Runs an action by plug-in and action name, once per input set, and returns what it reported.</summary>
    public List<ObvilixResultEnvelope> Run(string plugin, string action, params Dictionary<string, object>[] inputs)
    {
        var results = new ConcurrentQueue<ObvilixResultEnvelope>();
        var done = new TaskCompletionSource<bool>();
        Services.GetRequiredService<IObvilixActionRunner>().RunAction(plugin, action,
            inputs.Length == 0 ? new List<Dictionary<string, object>> { new() } : inputs.ToList(),
            e =>
            {
                if (e.DataStreamed != null) results.Enqueue(e.DataStreamed);
                foreach (var d in e.Data ?? Enumerable.Empty<ObvilixResultEnvelope>()) results.Enqueue(d);
                return Task.CompletedTask;
            },
            e =>
            {
                done.TrySetResult(true);
                return Task.CompletedTask;
            }).GetAwaiter().GetResult();

        Assert.True(done.Task.Wait(TimeSpan.FromSeconds(60)), $"{plugin}.{action} did not complete");
        return results.ToList();
    }
}
