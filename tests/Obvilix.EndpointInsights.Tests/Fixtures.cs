using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.DependencyInjection;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;
using Obvilix.EndpointInsights.Plugins.ConfigMgrServer;
using Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.EndpointInsights.Plugins.DependencyInjection;
using Xunit;
using static Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions.Warranty;

namespace Obvilix.EndpointInsights.Tests
{
    /// <summary>What the host hands the plugin framework: license statuses, the SMS Provider, the CM database rows.</summary>
    public class HostState
    {
        public List<ObvilixLicenseTypeStatus> Licenses { get; } = new List<ObvilixLicenseTypeStatus>();

        public FakeSmsProvider Sms { get; } = new FakeSmsProvider();

        /// <summary>The devices the CM database answers the warranty queries with.</summary>
        public List<WIREInputModel> CmDevices { get; } = new List<WIREInputModel>();

        public List<string> CmQueries { get; } = new List<string>();

        public void License(LicenseType type) => Licenses.Add(new ObvilixLicenseTypeStatus { LicenseType = type, Status = ObvilixLicenseFileStatus.Valid });
    }

    public static class Host
    {
        /// <summary>The plugin framework with the Endpoint Insights plugins, as a host registers them.</summary>
        public static ServiceProvider Build(HostState state)
        {
            var services = new ServiceCollection();
            services.AddLogging();
            services.AddCommonCore();
            services.AddSingleton(state);
            services.AddObvilixBasePlugins<NoSettings, TestLicenseProvider, TestServiceConnections>(
                new ObvilixPluginOptions { SqliteDbConnectionString = "Data Source=:memory:" });
            services.AddTransient<ILicenseService, Obvilix.Core.LicenseService.LicenseService>();

            services.AddObvilixEndpointInsightsPlugins();

            // the SMS Provider and the CM SQL database do not run here
            services.AddSingleton<IObvilixCimSessionProvider>(state.Sms);
            services.AddScoped<IConfigMgrServerPlugin, CmDatabaseConfigMgrPlugin>();

            return services.BuildServiceProvider();
        }
    }

    /// <summary>The ConfigMgr plugin, with the CM SQL database answered from <see cref="HostState.CmDevices"/>.</summary>
    public class CmDatabaseConfigMgrPlugin : ConfigMgrPlugin
    {
        private readonly HostState _state;

        public CmDatabaseConfigMgrPlugin(HostState state, ILogger<ConfigMgrPlugin> logger, IObvilixCimSessionProvider sessionProvider,
            IReadOnlyPluginSettingProvider settingProvider, ILicenseService licenseService, IServiceConnectionProvider serviceConnectionProvider,
            IConfigMgrDbConnectionFactoryEi configMgrDbConnectionFactoryEi)
            : base(logger, sessionProvider, settingProvider, licenseService, serviceConnectionProvider, configMgrDbConnectionFactoryEi)
        {
            _state = state;
        }

        protected override bool CheckForSQLView(string sqlServer, string sqlDatabase) => true;

        protected override Task<List<WIREInputModel>> PopulateWIREInput(string sSQL, string smsProvider, string siteCode, string sqlServer, string sqlDatabase, WarrantyScanType iType)
        {
            _state.CmQueries.Add($"{sqlServer}/{sqlDatabase}: {sSQL}");
            return Task.FromResult(_state.CmDevices.ToList());
        }
    }

    public class TestLicenseProvider : ILicenseProvider
    {
        private readonly HostState _state;

        public TestLicenseProvider(HostState state) => _state = state;

        public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses() =>
            Task.FromResult(Enumerable.Empty<LicenseManifest<ObvilixLicense>>());

        public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() =>
            Task.FromResult<IEnumerable<ObvilixLicenseTypeStatus>>(_state.Licenses);
    }

    public class NoSettings : IReadOnlyPluginSettingProvider
    {
        public Task<IEnumerable<Setting>> GetAllSettings() => Task.FromResult(Enumerable.Empty<Setting>());
        public Task<string> GetSetting(string plugin, string name) => Task.FromResult<string>(null);
        public Task<string> GetGlobalSetting(string name) => Task.FromResult<string>(null);
    }

    /// <summary>A ConfigMgr service connection whose SQL server and database are configured.</summary>
    public class TestServiceConnections : IServiceConnectionProvider
    {
        public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode) =>
            Task.FromResult(new MemcmServiceConnectionDto { SmsProvider = smsProvider, SiteCode = siteCode, SqlServer = "cmsql", Database = "CM_" + siteCode });

        public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
        public Task CreateMbamServiceConnection(string a, string b, string c, string d, bool confirmed, string proxyCertificate = "") => throw new NotSupportedException();
        public Task CreateMemcmServiceConnection(string a, string b, bool confirmed, string c = "", string d = "", string proxyCertificate = "") => throw new NotSupportedException();
        public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections() => throw new NotSupportedException();
        public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections() => throw new NotSupportedException();
        public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections() => throw new NotSupportedException();
        public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections() => throw new NotSupportedException();
        public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections() => throw new NotSupportedException();
    }

    /// <summary>An SMS Provider: each query answers the instances of the first registered class it names.</summary>
    public class FakeSmsProvider : IObvilixCimSessionProvider, IObvilixCimSession
    {
        public Dictionary<string, List<IObvilixCimInstance>> Classes { get; } = new Dictionary<string, List<IObvilixCimInstance>>(StringComparer.OrdinalIgnoreCase);

        public List<string> Queries { get; } = new List<string>();

        public void Add(string className, Dictionary<string, object> values)
        {
            if (!Classes.TryGetValue(className, out var list))
            {
                Classes[className] = list = new List<IObvilixCimInstance>();
            }
            list.Add(new FakeInstance(className, values));
        }

        public IObvilixCimSession GetSession(string ComputerName, string Namespace = @"root\cimv2") => this;
        public IObvilixCimSession GetSession(string ComputerName, string Namespace, IObvilixCimSessionOptions options) => this;

        public IEnumerable<IObvilixCimInstance> QueryInstances(string query)
        {
            Queries.Add(query);
            var cls = Classes.Keys.FirstOrDefault(c => query.IndexOf(" from " + c, StringComparison.OrdinalIgnoreCase) >= 0);
            return cls == null ? Enumerable.Empty<IObvilixCimInstance>() : Classes[cls];
        }

        public IObvilixCimInstance CreateInstance(string className, Dictionary<string, object> classValues) => throw new NotSupportedException();
        public IObvilixCimInstance CreateLocalInstance(string className, Dictionary<string, object> classValues) => throw new NotSupportedException();
        public void DeleteInstance(IObvilixCimInstance instance) => throw new NotSupportedException();
        public IEnumerable<IObvilixCimClass> EnumerateClasses() => throw new NotSupportedException();
        public IEnumerable<IObvilixCimClass> EnumerateClasses(string className) => throw new NotSupportedException();
        public IObvilixCimInstance GetInstance(string className, string instancePath) => throw new NotSupportedException();
        public IObvilixCimMethodResult InvokeMethod(string className, string methodName, IObvilixCimMethodParametersCollection parameters = null) => throw new NotSupportedException();
        public IObvilixCimMethodResult InvokeMethod(IObvilixCimInstance instance, string methodName, IObvilixCimMethodParametersCollection parameters = null) => throw new NotSupportedException();
        public void ModifyInstance(IObvilixCimInstance instance) => throw new NotSupportedException();
        public IEnumerable<ObvilixCimSubscriptionResult> Subscribe(string query, ObvilixCimOperationOptions options = null) => throw new NotSupportedException();
    }

    public class FakeInstance : IObvilixCimInstance
    {
        private readonly Dictionary<string, IObvilixCimProperty> _properties;

        public FakeInstance(string className, Dictionary<string, object> values)
        {
            ClassName = className;
            _properties = values.ToDictionary(v => v.Key, v => (IObvilixCimProperty)new FakeProperty { Name = v.Key, Value = v.Value }, StringComparer.OrdinalIgnoreCase);
        }

        public IObvilixCimProperty this[string itemName] => _properties.TryGetValue(itemName, out var p) ? p : null;
        public string Path => null;
        public string ClassName { get; }
        public string Namespace => null;
        public bool ClientOnly => false;
        public bool TryGetValue<T>(string propertyName, out T result) { result = default; return false; }
        public IEnumerator<IObvilixCimProperty> GetEnumerator() => _properties.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }

    public class FakeProperty : IObvilixCimProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public ObvilixCimType CimType => default;
    }

    /// <summary>Collects what the runner reports for one job.</summary>
    public class JobRecorder
    {
        private readonly ConcurrentQueue<ObvilixResultEnvelope> _results = new ConcurrentQueue<ObvilixResultEnvelope>();
        private readonly TaskCompletionSource<Guid> _done = new TaskCompletionSource<Guid>();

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
}
