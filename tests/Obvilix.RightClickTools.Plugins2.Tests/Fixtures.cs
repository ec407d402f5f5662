using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;
using Xunit;

namespace Obvilix.RightClickTools.Plugins2.Tests;

/// <summary>The licence statuses and settings the host hands the plug-in framework.</summary>
public class HostState
{
    public List<ObvilixLicenseTypeStatus> Licenses { get; } = new();
    public List<Setting> Settings { get; } = new();

    public void License(LicenseType type) => Licenses.Add(new ObvilixLicenseTypeStatus { LicenseType = type, Status = ObvilixLicenseFileStatus.Valid });
}

public class TestLicenseProvider(HostState state) : ILicenseProvider
{
    public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses() => Task.FromResult(Enumerable.Empty<LicenseManifest<ObvilixLicense>>());
    public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() => Task.FromResult<IEnumerable<ObvilixLicenseTypeStatus>>(state.Licenses);
}

public class TestSettingProvider(HostState state) : IReadOnlyPluginSettingProvider
{
    public Task<IEnumerable<Setting>> GetAllSettings() => Task.FromResult<IEnumerable<Setting>>(state.Settings);
    public Task<string> GetSetting(string plugin, string name) =>
        Task.FromResult(state.Settings.FirstOrDefault(s => s.Scope == SettingScope.Plugin && s.Plugin == plugin && s.Name == name)?.Value);
    public Task<string> GetGlobalSetting(string name) =>
        Task.FromResult(state.Settings.FirstOrDefault(s => s.Scope == SettingScope.Global && s.Name == name)?.Value);
}

public class NoServiceConnections : IServiceConnectionProvider
{
    public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
    public Task CreateMbamServiceConnection(string a, string b, string c, string d, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
    public Task CreateMemcmServiceConnection(string a, string b, bool confirmed, string c = "", string d = "", string proxyCertificate = "") => throw new NotSupportedException();
    public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode) => throw new NotSupportedException();
    public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections() => throw new NotSupportedException();
    public virtual Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections() => throw new NotSupportedException();
}

public static class Host
{
    public static ServiceProvider Build(HostState state, Action<IServiceCollection> plugins)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddCommonCore();
        services.AddSingleton(state);
        services.AddObvilixBasePlugins<TestSettingProvider, TestLicenseProvider, NoServiceConnections>(
            new ObvilixPluginOptions { SqliteDbConnectionString = "Data Source=:memory:" });
        plugins(services);
        return services.BuildServiceProvider();
    }

    /// <summary>Runs one action by plug-in and action name, as the console and agent do, and collects its results.</summary>
    public static List<ObvilixResult> Run(this ServiceProvider services, string plugin, string action, Dictionary<string, object> input)
    {
        var results = new ConcurrentQueue<ObvilixResultEnvelope>();
        var done = new TaskCompletionSource<Guid>();
        var runner = services.GetRequiredService<IObvilixActionRunner>();
        var jobId = runner.RunAction(plugin, action, new List<Dictionary<string, object>> { input },
            e => { results.Enqueue(e.DataStreamed); return Task.CompletedTask; },
            e => { done.TrySetResult(e.JobId); return Task.CompletedTask; }).Result;
        Assert.True(done.Task.Wait(TimeSpan.FromSeconds(60)), "job did not complete");
        Assert.Equal(jobId, done.Task.Result);
        return results.Select(r => r.Result).ToList();
    }
}
