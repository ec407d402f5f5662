using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;
using Xunit;

namespace Obvilix.Core.Plugins.Tests;

/// <summary>The license statuses the host reports (what a license provider read from license files).</summary>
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

/// <summary>The settings the host's provider serves (what a management server would hand out).</summary>
public class SettingValues
{
    public List<Setting> Settings { get; } = new();
}

public class TestSettingProvider(SettingValues values) : IReadOnlyPluginSettingProvider
{
    public Task<IEnumerable<Setting>> GetAllSettings() => Task.FromResult<IEnumerable<Setting>>(values.Settings);

    public Task<string> GetSetting(string plugin, string name) =>
        Task.FromResult(values.Settings.FirstOrDefault(s => s.Scope == SettingScope.Plugin && s.Plugin == plugin && s.Name == name)?.Value);

    public Task<string> GetGlobalSetting(string name) =>
        Task.FromResult(values.Settings.FirstOrDefault(s => s.Scope == SettingScope.Global && s.Name == name)?.Value);
}

public static class Plugins
{
    public static void Add(IServiceCollection services, LicenseState license, SettingValues settings, string dbPath)
    {
        services.AddLogging();
        services.AddCommonCore();
        services.AddSingleton(license);
        services.AddSingleton(settings);
        services.AddObvilixBasePlugins<TestSettingProvider, TestLicenseProvider, NotImplementedConnectionProvider>(
            new ObvilixPluginOptions { SqliteDbConnectionString = $"Data Source={dbPath}" });
        services.AddPlugin<ISamplePlugin, SamplePlugin>();
    }

    public static ObvilixLicenseTypeStatus Status(LicenseType type, ObvilixLicenseFileStatus status) =>
        new() { LicenseType = type, Status = status };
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

    public bool Completed => _done.Task.IsCompleted;

    public int Count => _results.Count;

    public List<ObvilixResultEnvelope> WaitForCompletion(Guid jobId)
    {
        Assert.True(_done.Task.Wait(TimeSpan.FromSeconds(30)), "job did not complete");
        Assert.Equal(jobId, _done.Task.Result);
        return _results.ToList();
    }
}
