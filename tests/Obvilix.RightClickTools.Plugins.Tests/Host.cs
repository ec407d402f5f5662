using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.RightClickTools.Plugins.DependencyInjection;
using Xunit;

namespace Obvilix.RightClickTools.Plugins.Tests;

/// <summary>The license statuses and settings the host hands the plugin framework.</summary>
public class HostState
{
    public List<ObvilixLicenseTypeStatus> Licenses { get; } = new();

    public List<Setting> Settings { get; } = new()
    {
        new Setting { Scope = SettingScope.Global, Name = GlobalSettings.UseFqdn, Value = "true" }
    };

    public void License(LicenseType type) => Licenses.Add(new ObvilixLicenseTypeStatus { LicenseType = type, Status = ObvilixLicenseFileStatus.Valid });
}

public class TestLicenseProvider(HostState state) : ILicenseProvider
{
    public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses() =>
        Task.FromResult(Enumerable.Empty<LicenseManifest<ObvilixLicense>>());

    public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() =>
        Task.FromResult<IEnumerable<ObvilixLicenseTypeStatus>>(state.Licenses);
}

public class TestSettingProvider(HostState state) : IReadOnlyPluginSettingProvider
{
    public Task<IEnumerable<Setting>> GetAllSettings() => Task.FromResult<IEnumerable<Setting>>(state.Settings);

    public Task<string> GetSetting(string plugin, string name) =>
        Task.FromResult(state.Settings.FirstOrDefault(s => s.Scope == SettingScope.Plugin && s.Plugin == plugin && s.Name == name)?.Value);

    public Task<string> GetGlobalSetting(string name) =>
        Task.FromResult(state.Settings.FirstOrDefault(s => s.Scope == SettingScope.Global && s.Name == name)?.Value);
}

/// <summary>The jobs tested here use no service connection.</summary>
public class NoServiceConnections : IServiceConnectionProvider
{
    public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
    public Task CreateMbamServiceConnection(string a, string b, string c, string d, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
    public Task CreateMemcmServiceConnection(string a, string b, bool confirmed, string c = "", string d = "", string proxyCertificate = "") => throw new NotSupportedException();
    public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode) => throw new NotSupportedException();
    public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections() => throw new NotSupportedException();
}

/// <summary>A host with the framework and the Right Click Tools plug-ins, registered as the agent or the console does.</summary>
public static class Host
{
    public static ServiceProvider Build(HostState state, bool agent)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddCommonCore();
        services.AddSingleton(state);
        services.AddObvilixBasePlugins<TestSettingProvider, TestLicenseProvider, NoServiceConnections>(
            new ObvilixPluginOptions { SqliteDbConnectionString = "Data Source=:memory:" });
        // as the agent (Obvilix.Core.Agent) and console (Obvilix.Core.ConsoleExtension) hosts register them
        services.AddTransient<ILicenseService, Obvilix.Core.LicenseService.LicenseService>();
        services.AddSingleton<Obvilix.Core.Plugins.AzureActiveDirectory.IAzureTokenCredentialProvider, Obvilix.Core.Plugins.AzureActiveDirectory.NotImplementedAzureTokenCredentialProvider>();

        if (agent)
        {
            services.AddObvilixRightClickToolsAgentPlugins();
        }
        else
        {
            Obvilix.RightClickTools.Plugins.DependencyInjection.ServiceCollectionExtensions.AddObvilixRightClickToolsConsolePlugins(services);
        }

        return services.BuildServiceProvider();
    }
}

/// <summary>Collects what the runner reports for one job.</summary>
public class JobRecorder
{
    private readonly ConcurrentQueue<ObvilixResultEnvelope> _results = new();
    private readonly TaskCompletionSource<Guid> _done = new();

    public Task Progress(ActionProgressEventArgs e)
    {
        _results.Enqueue(e.DataStreamed);
        return Task.CompletedTask;
    }

    public Task Complete(ActionCompleteEventArgs e)
    {
        _done.TrySetResult(e.JobId);
        return Task.CompletedTask;
    }

    public List<ObvilixResult> WaitFor(Guid? jobId)
    {
        Assert.True(_done.Task.Wait(TimeSpan.FromSeconds(60)), "job did not complete");
        Assert.Equal(jobId, _done.Task.Result);
        return _results.Select(r => r.Result).ToList();
    }
}
