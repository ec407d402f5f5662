using System.Collections;
using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;
using Xunit;

namespace Obvilix.KioskManager.Tests;

/// <summary>The licence statuses the host hands the plugin framework, and the folders this host works in.</summary>
public class HostState
{
    public List<ObvilixLicenseTypeStatus> Licenses { get; } = new();

    /// <summary>Stands for the device's system drive: Kiosk Manager writes the device's files under it.</summary>
    public string SystemDrive { get; } = Path.Combine(Path.GetTempPath(), "obvilix-km-device-" + Guid.NewGuid().ToString("N"));

    /// <summary>The server's data store, holding the Configurator, Shell and IdleWatcher payloads.</summary>
    public string DataStore { get; } = Path.Combine(Path.GetTempPath(), "obvilix-km-datastore-" + Guid.NewGuid().ToString("N"));

    /// <summary>The device's write-filter volumes, as UWF_Volume gives them.</summary>
    public List<Dictionary<string, object>> UwfVolumes { get; } = new();

    public void License(LicenseType type) => Licenses.Add(new ObvilixLicenseTypeStatus { LicenseType = type, Status = ObvilixLicenseFileStatus.Valid });
}

public class TestLicenseProvider(HostState state) : ILicenseProvider
{
    public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses() =>
        Task.FromResult(Enumerable.Empty<LicenseManifest<ObvilixLicense>>());

    public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() =>
        Task.FromResult<IEnumerable<ObvilixLicenseTypeStatus>>(state.Licenses);
}

public class TestSettingProvider : IReadOnlyPluginSettingProvider
{
    public Task<IEnumerable<Setting>> GetAllSettings() => Task.FromResult(Enumerable.Empty<Setting>());
    public Task<string> GetSetting(string plugin, string name) => Task.FromResult<string>(null);
    public Task<string> GetGlobalSetting(string name) => Task.FromResult<string>(null);
}

/// <summary>The jobs tested here use no service connection.</summary>
public class NoServiceConnections : IServiceConnectionProvider
{
    public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
    public Task CreateMbamServiceConnection(string a, string b, string c, string d, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
    public Task CreateMemcmServiceConnection(string a, string b, bool confirmed, string c = "", string d = "", string proxyCertificate = "") => throw new NotSupportedException();
    public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode) => throw new NotSupportedException();
    public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections() => throw new NotSupportedException();
    public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections() => throw new NotSupportedException();
}

/// <summary>A console that is not connected to a management server keeps its profiles in its own database.</summary>
public class NoManagementServer : IObvilixServerUrlProvider
{
    public string GetServerUri() => null;
}

public class TestDataStore(HostState state) : IDataStoreDirectory
{
    public string GetDirectory() => state.DataStore;
}

/// <summary>
/// The device's WMI (which does not run here): Win32_OperatingSystem gives the system drive, and no process of
/// Kiosk Manager's runs on it.
/// </summary>
public class FakeDevice(HostState state) : IObvilixCimSessionProvider, IObvilixCimSession
{
    public List<string> Queries { get; } = new();

    /// <summary>The methods called on instances, each with its parameter values; every call succeeds.</summary>
    public List<string> Calls { get; } = new();

    public IObvilixCimSession GetSession(string computerName, string nameSpace) => this;
    public IObvilixCimSession GetSession(string computerName, string nameSpace, IObvilixCimSessionOptions options) => this;

    public IEnumerable<IObvilixCimInstance> QueryInstances(string query)
    {
        Queries.Add(query);
        if (query.IndexOf("uwf_volume", StringComparison.OrdinalIgnoreCase) >= 0)
            return state.UwfVolumes.Select(v => new FakeInstance(v)).ToList();
        return query.IndexOf("Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase) >= 0
            ? new[] { new FakeInstance(new() { ["SystemDrive"] = state.SystemDrive, ["Version"] = "10.0.19045" }) }
            : Array.Empty<IObvilixCimInstance>();
    }

    public IObvilixCimInstance CreateInstance(string className, Dictionary<string, object> classValues) => throw new NotSupportedException();
    public IObvilixCimInstance CreateLocalInstance(string className, Dictionary<string, object> classValues) => throw new NotSupportedException();
    public void DeleteInstance(IObvilixCimInstance instance) => throw new NotSupportedException();
    public IEnumerable<IObvilixCimClass> EnumerateClasses() => throw new NotSupportedException();
    public IEnumerable<IObvilixCimClass> EnumerateClasses(string className) => throw new NotSupportedException();
    public IObvilixCimInstance GetInstance(string className, string instancePath) => throw new NotSupportedException();
    public IObvilixCimMethodResult InvokeMethod(string className, string methodName, IObvilixCimMethodParametersCollection parameters = null) => throw new NotSupportedException();
    public IObvilixCimMethodResult InvokeMethod(IObvilixCimInstance instance, string methodName, IObvilixCimMethodParametersCollection parameters = null)
    {
        Calls.Add(string.Join(" ", new[] { methodName }.Concat((parameters ?? Enumerable.Empty<IObvilixCimMethodParameter>()).Select(p => p.Value?.ToString()))));
        return new ObvilixCimMethodResult { ReturnValue = new ObvilixCimMethodParameter { Name = "ReturnValue", Value = 0u } };
    }
    public void ModifyInstance(IObvilixCimInstance instance) => throw new NotSupportedException();
    public IEnumerable<ObvilixCimSubscriptionResult> Subscribe(string query, ObvilixCimOperationOptions options = null) => throw new NotSupportedException();
}

public class FakeInstance(Dictionary<string, object> values) : IObvilixCimInstance
{
    public IObvilixCimProperty this[string itemName] => values.TryGetValue(itemName, out var v) ? new FakeProperty { Name = itemName, Value = v } : null;
    public string Path => null;
    public string ClassName => null;
    public string Namespace => null;
    public bool ClientOnly => false;
    public bool TryGetValue<T>(string propertyName, out T result) { result = default; return false; }
    public IEnumerator<IObvilixCimProperty> GetEnumerator() => values.Select(v => (IObvilixCimProperty)new FakeProperty { Name = v.Key, Value = v.Value }).GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    public void Dispose() { }
}

public class FakeProperty : IObvilixCimProperty
{
    public string Name { get; set; }
    public object Value { get; set; }
    public ObvilixCimType CimType => default;
}

/// <summary>
/// The console extension's host as far as Kiosk Manager needs it: the plugin framework, the licence service and the
/// Kiosk Manager registrar (Obvilix.KioskManager.ConsoleExtension) without its console tools, with the device's WMI and the server's data store replaced.
/// </summary>
public static class Host
{
    public static readonly string UserProfile = Path.Combine(Path.GetTempPath(), "obvilix-km-user-" + Guid.NewGuid().ToString("N"));

    static Host()
    {
        // Mono keeps the registry in files and the roaming application data under XDG_CONFIG_HOME: both go to a
        // folder of these tests' own.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(UserProfile, "registry"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(UserProfile, "config"));
        // the console creates its data folder at start
        Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obvilix Software", "Console Extension"));
    }

    public static ServiceProvider Build(HostState state)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddCommonCore();
        services.AddSingleton(state);
        services.AddObvilixBasePlugins<TestSettingProvider, TestLicenseProvider, NoServiceConnections>(
            new ObvilixPluginOptions { SqliteDbConnectionString = "Data Source=:memory:" });
        services.AddTransient<ILicenseService, Obvilix.Core.LicenseService.LicenseService>();
        services.AddSingleton<IObvilixServerUrlProvider, NoManagementServer>();

        // the part of the Kiosk Manager registrar that runs without WPF (its console tools need WPF)
        Obvilix.KioskManager.ConsoleExtension.DependencyInjection.ServiceRegistrar.AddKioskManagerServerPlugins(services);

        services.AddSingleton<FakeDevice>();
        services.AddSingleton<IObvilixCimSessionProvider>(s => s.GetRequiredService<FakeDevice>());
        services.AddSingleton<IDataStoreDirectory, TestDataStore>();

        var provider = services.BuildServiceProvider();
        using (var scope = provider.CreateScope())
        {
            foreach (var migrator in scope.ServiceProvider.GetServices<IDbMigrator>())
            {
                migrator.ApplyMigrations().Wait();
            }
        }

        return provider;
    }

    public static List<ObvilixResult> Run(this ServiceProvider services, string plugin, string action, Dictionary<string, object> input)
    {
        var job = new JobRecorder();
        var jobId = services.GetRequiredService<Obvilix.Core.Plugins.Base.Services.Actions.IObvilixActionRunner>()
            .RunAction(plugin, action, new List<Dictionary<string, object>> { input }, job.Progress, job.Complete).Result;
        return job.WaitFor(jobId);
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
