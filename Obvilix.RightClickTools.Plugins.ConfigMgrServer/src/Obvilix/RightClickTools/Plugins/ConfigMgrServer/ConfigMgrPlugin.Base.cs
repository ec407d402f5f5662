using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Extensions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Services;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    /// <summary>
    /// Implementation of IConfigMgrServerPlugin over the SMS Provider (root\sms\site_&lt;code&gt;), the site database
    /// where a service connection names one, the AdminService and the Application Catalog.
    /// </summary>
    public partial class ConfigMgrPlugin : IConfigMgrServerPlugin, IObvilixServerPluginInterface
    {
        public const string PluginName = "ConfigMgrServer";

        private readonly ILogger<ConfigMgrPlugin> _logger;
        private readonly IObvilixCimSessionProvider _sessionProvider;
        private readonly IServiceConnectionProvider _serviceConnectionProvider;
        private readonly IReadOnlyPluginSettingProvider _settingProvider;
        private readonly ICmAdminServiceApi _adminServiceApi;

        public ConfigMgrPlugin(
            ILogger<ConfigMgrPlugin> logger,
            IObvilixCimSessionProvider sessionProvider,
            IServiceConnectionProvider serviceConnectionProvider,
            IReadOnlyPluginSettingProvider settingProvider)
        {
            _logger = logger;
            _sessionProvider = sessionProvider;
            _serviceConnectionProvider = serviceConnectionProvider;
            _settingProvider = settingProvider;
            _adminServiceApi = new CmAdminServiceApi();
        }

        private IObvilixCimSession GetSession(string smsProvider, string siteCode)
        {
            _logger.LogDebug("GetSession(): Provider: {smsProvider} - {siteCode}", smsProvider, siteCode);

            return _sessionProvider.GetSession(smsProvider, $"root\\sms\\site_{siteCode}");
        }

        /// <summary>
        /// Runs a WQL query on the SMS Provider and fills one result per instance.
        /// </summary>
        private List<T> Query<T>(string smsProvider, string siteCode, string wql) where T : new()
        {
            return Query<T>(GetSession(smsProvider, siteCode), wql);
        }

        private static List<T> Query<T>(IObvilixCimSession session, string wql) where T : new()
        {
            return session.QueryInstances(wql).Select(instance => instance.MapTo<T>()).ToList();
        }

        /// <summary>
        /// Escapes a value for a quoted WQL string literal.
        /// </summary>
        private static string Wql(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// A WQL IN list of quoted values.
        /// </summary>
        private static string WqlList(IEnumerable<string> values)
        {
            return string.Join(",", values.Select(v => $"'{Wql(v)}'"));
        }

        private static ObvilixCimMethodParametersCollection Parameters(params (string Name, object Value)[] parameters)
        {
            var collection = new ObvilixCimMethodParametersCollection();
            foreach (var parameter in parameters)
            {
                collection.Add(new ObvilixCimMethodParameter { Name = parameter.Name, Value = parameter.Value });
            }

            return collection;
        }

        /// <summary>
        /// Calls an SMS Provider method and fails when it answers with a non-zero return value.
        /// </summary>
        private static IObvilixCimMethodResult Invoke(IObvilixCimSession session, IObvilixCimInstance instance, string methodName, params (string Name, object Value)[] parameters)
        {
            return CheckResult(methodName, session.InvokeMethod(instance, methodName, Parameters(parameters)));
        }

        private static IObvilixCimMethodResult InvokeStatic(IObvilixCimSession session, string className, string methodName, params (string Name, object Value)[] parameters)
        {
            return CheckResult($"{className}.{methodName}", session.InvokeMethod(className, methodName, Parameters(parameters)));
        }

        private static IObvilixCimMethodResult CheckResult(string methodName, IObvilixCimMethodResult result)
        {
            var returnValue = result?.ReturnValue?.Value;
            if (returnValue != null && Convert.ToInt64(returnValue) != 0)
            {
                throw new InvalidOperationException($"{methodName} returned {returnValue}");
            }

            return result;
        }

        /// <summary>
        /// The single instance a WQL query finds, or an error naming what was looked for.
        /// </summary>
        private static IObvilixCimInstance Single(IObvilixCimSession session, string wql, string what)
        {
            return session.QueryInstances(wql).FirstOrDefault() ?? throw new InvalidOperationException($"{what} not found");
        }

        private static List<T> DataReaderMapToList<T>(IDataReader reader, ILogger logger)
        {
            var list = new List<T>();
            while (reader.Read())
            {
                var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                }

                list.Add((T)CimInstanceMapper.Fill(typeof(T), row));
            }

            logger.LogDebug("DataReaderMapToList<{type}>(): {count} rows", typeof(T).Name, list.Count);
            return list;
        }

        /// <summary>
        /// Hands results to the callback in batches of ten, as the inventory actions do, and returns them all.
        /// </summary>
        private static async Task<IEnumerable<T>> StreamResults<T>(IEnumerable<Func<T>> items, IGenericCallback<T> callback)
        {
            var all = new List<T>();
            var batch = new List<ObvilixResult>();
            foreach (var item in items)
            {
                try
                {
                    var value = item();
                    all.Add(value);
                    batch.Add(ObvilixResult.Success(value));
                }
                catch (Exception exception)
                {
                    batch.Add(ObvilixResult.Failure(exception));
                }

                if (batch.Count == 10)
                {
                    if (callback != null)
                    {
                        await callback.Invoke(batch);
                    }

                    batch = new List<ObvilixResult>();
                }
            }

            if (batch.Count > 0 && callback != null)
            {
                await callback.Invoke(batch);
            }

            return all;
        }
    }
}
