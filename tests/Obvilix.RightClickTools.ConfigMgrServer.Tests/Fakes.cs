using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.RightClickTools.ConfigMgrServer.Tests
{
    /// <summary>An SMS Provider whose every query answers the given instances.</summary>
    internal class FakeSessionProvider : IObvilixCimSessionProvider, IObvilixCimSession
    {
        private readonly IObvilixCimInstance[] _instances;

        public FakeSessionProvider(params IObvilixCimInstance[] instances) => _instances = instances;

        public List<string> Queries { get; } = new List<string>();

        public IObvilixCimSession GetSession(string ComputerName, string Namespace = @"root\cimv2") => this;
        public IObvilixCimSession GetSession(string ComputerName, string Namespace, IObvilixCimSessionOptions options) => this;

        public IEnumerable<IObvilixCimInstance> QueryInstances(string query)
        {
            Queries.Add(query);
            return _instances;
        }

        public IObvilixCimInstance CreateInstance(string className, Dictionary<string, object> classValues) => throw new System.NotSupportedException();
        public IObvilixCimInstance CreateLocalInstance(string className, Dictionary<string, object> classValues) => throw new System.NotSupportedException();
        public void DeleteInstance(IObvilixCimInstance instance) => throw new System.NotSupportedException();
        public IEnumerable<IObvilixCimClass> EnumerateClasses() => throw new System.NotSupportedException();
        public IEnumerable<IObvilixCimClass> EnumerateClasses(string className) => throw new System.NotSupportedException();
        public IObvilixCimInstance GetInstance(string className, string instancePath) => throw new System.NotSupportedException();
        public IObvilixCimMethodResult InvokeMethod(string className, string methodName, IObvilixCimMethodParametersCollection parameters = null) => throw new System.NotSupportedException();
        public IObvilixCimMethodResult InvokeMethod(IObvilixCimInstance instance, string methodName, IObvilixCimMethodParametersCollection parameters = null) => throw new System.NotSupportedException();
        public void ModifyInstance(IObvilixCimInstance instance) => throw new System.NotSupportedException();
        public IEnumerable<ObvilixCimSubscriptionResult> Subscribe(string query, ObvilixCimOperationOptions options = null) => throw new System.NotSupportedException();
    }

    internal class FakeInstance : IObvilixCimInstance
    {
        private readonly Dictionary<string, IObvilixCimProperty> _properties;

        public FakeInstance(string className, Dictionary<string, object> values)
        {
            ClassName = className;
            _properties = values.ToDictionary(v => v.Key, v => (IObvilixCimProperty)new FakeProperty { Name = v.Key, Value = v.Value });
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

    internal class FakeProperty : IObvilixCimProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public ObvilixCimType CimType => default;
    }

    internal class FakeSettings : IReadOnlyPluginSettingProvider
    {
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();
        public Task<IEnumerable<Setting>> GetAllSettings() => Task.FromResult(Enumerable.Empty<Setting>());
        public Task<string> GetSetting(string plugin, string name) => Task.FromResult(plugin == "ConfigMgrServer" && Values.TryGetValue(name, out var v) ? v : null);
        public Task<string> GetGlobalSetting(string name) => Task.FromResult<string>(null);
    }

    /// <summary>A ConfigMgr service connection without a SQL database, so the plug-in queries the SMS Provider.</summary>
    internal class WqlOnlyServiceConnections : IServiceConnectionProvider
    {
        public Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode) => Task.FromResult(new MemcmServiceConnectionDto { SmsProvider = smsProvider, SiteCode = siteCode });
        public Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "") => throw new System.NotSupportedException();
        public Task CreateMbamServiceConnection(string a, string b, string c, string d, bool confirmed, string proxyCertificate = "") => throw new System.NotSupportedException();
        public Task CreateMemcmServiceConnection(string a, string b, bool confirmed, string c = "", string d = "", string proxyCertificate = "") => throw new System.NotSupportedException();
        public Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections() => throw new System.NotSupportedException();
        public Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections() => throw new System.NotSupportedException();
        public Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections() => throw new System.NotSupportedException();
        public Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections() => throw new System.NotSupportedException();
        public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections() => throw new System.NotSupportedException();
    }

    /// <summary>Keeps every result an action streams back.</summary>
    internal class CollectingCallback<T> : IGenericCallback<T>
    {
        public List<ObvilixResult> Results { get; } = new List<ObvilixResult>();

        public Task Invoke(IEnumerable<ObvilixResult> list) { Results.AddRange(list); return Task.CompletedTask; }
        public Task Invoke(IEnumerable<T> items) => Invoke(items.Select(i => ObvilixResult.Success(i)).ToList());
        public Task Invoke(IEnumerable<ObvilixResultEnvelope> list) => Invoke(list.Select(e => e.Result).ToList());
        public void Yield() { }
    }
}
