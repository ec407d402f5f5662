/*
 * The Core "ConfigMgrServer" plug-in (contract Obvilix.Core.Plugins.ConfigMgrServer.Abstractions IConfigMgrServerPlugin): devices, users, collections and folders
 * of a ConfigMgr site for scoping and discovery, read from the SMS Provider (root\sms\site_<code>) over the
 * framework's CIM sessions; the ConfigMgr "Run Script" client operation; and Obvilix actions run on devices chosen
 * by their ConfigMgr resource IDs. String values go into WQL literals escaped (WQL has no parameters).
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.Core.Plugins.ConfigMgrServer
{
    public class ConfigMgrServerPlugin : IConfigMgrServerPlugin
    {
        /// <summary>SMS_ObjectContainerNode/Item object type of device collections.</summary>
        private const int DeviceCollectionObjectType = 5000;

        /// <summary>SMS_ClientOperation type "Run Script".</summary>
        private const int RunScriptOperationType = 135;

        private const int BatchSize = 10;

        private readonly ILogger<ConfigMgrServerPlugin> _logger;
        private readonly IObvilixCimSessionProvider _sessionProvider;
        private readonly IReadOnlyPluginSettingProvider _settingProvider;
        private readonly IObvilixActionRunner _actionRunner;

        public ConfigMgrServerPlugin(ILogger<ConfigMgrServerPlugin> logger, IObvilixCimSessionProvider sessionProvider,
            IReadOnlyPluginSettingProvider settingProvider, IObvilixActionRunner actionRunner)
        {
            _logger = logger;
            _sessionProvider = sessionProvider;
            _settingProvider = settingProvider;
            _actionRunner = actionRunner;
        }

        private IObvilixCimSession GetSession(string smsProvider, string siteCode)
        {
            _logger?.LogDebug("GetSession(): Provider: {SmsProvider} - {SiteCode}", smsProvider, siteCode);
            return _sessionProvider.GetSession(smsProvider, $"root\\sms\\site_{siteCode}");
        }

        #region Hidden from GUI

        /// <summary>
        /// Devices that count for licensing: the members of All Systems less those of All Mobile Devices.
        /// </summary>
        public int? GetDeviceCountForLicensing(string smsProvider, string siteCode)
        {
            var session = GetSession(smsProvider, siteCode);

            int MemberCount(string collectionName) => session
                .QueryInstances($"select MemberCount from SMS_Collection where Name = '{Wql(collectionName)}'")
                .Select(c => Convert.ToInt32(c["MemberCount"]?.Value ?? 0))
                .FirstOrDefault();

            return MemberCount("All Systems") - MemberCount("All Mobile Devices");
        }

        /// <summary>
        /// The SMS Provider answers for the site, and the site database opens when one is named.
        /// </summary>
        public async Task TestMemcmServiceConnection(string smsProvider, string siteCode, string sqlServer, string sqlDatabase, string proxyCertificate)
        {
            var session = GetSession(smsProvider, siteCode);
            if (!session.QueryInstances($"select SiteCode from SMS_Site where SiteCode = '{Wql(siteCode)}'").Any())
            {
                throw new Exception($"The SMS Provider {smsProvider} does not serve site {siteCode}.");
            }

            if (string.IsNullOrWhiteSpace(sqlServer))
            {
                return;
            }

            var builder = new SqlConnectionStringBuilder
            {
                DataSource = sqlServer,
                InitialCatalog = sqlDatabase ?? string.Empty,
                IntegratedSecurity = true
            };

            using (WindowsIdentity.GetCurrent().Impersonate())
            using (var connection = new SqlConnection(builder.ConnectionString))
            {
                await connection.OpenAsync();
            }
        }

        public async IAsyncEnumerable<SMS_R_SystemCore> GetDevicesInCollectionScope(string smsProvider, string siteCode, string collectionId)
        {
            bool fqdn = await _settingProvider.UseFQDN();
            foreach (var device in GetSession(smsProvider, siteCode).QueryInstances(
                         $"select * from SMS_R_System where ResourceId in (select ResourceID from SMS_FullCollectionMembership where CollectionID = '{Wql(collectionId)}')"))
            {
                yield return device.To_SMS_R_SystemCore(fqdn);
            }
        }

        public async IAsyncEnumerable<SMS_R_SystemCore> GetDevicesInSiteScope(string smsProvider, string siteCode)
        {
            bool fqdn = await _settingProvider.UseFQDN();
            foreach (var device in GetSession(smsProvider, siteCode).QueryInstances("select * from SMS_R_System"))
            {
                yield return device.To_SMS_R_SystemCore(fqdn);
            }
        }

        /// <summary>
        /// All devices, handed to the callback in batches; the last, partial batch is returned.
        /// </summary>
        public async Task<IEnumerable<SMS_R_SystemCore>> GetAllDevicesCore(string smsProvider, string siteCode, IGenericCallback<SMS_R_SystemCore> callback)
        {
            bool fqdn = await _settingProvider.UseFQDN();
            var batch = new List<SMS_R_SystemCore>();
            foreach (var device in GetSession(smsProvider, siteCode).QueryInstances("select * from SMS_R_System"))
            {
                batch.Add(device.To_SMS_R_SystemCore(fqdn));
                if (batch.Count == BatchSize)
                {
                    await callback.Invoke(batch);
                    batch = new List<SMS_R_SystemCore>();
                }
            }

            return batch;
        }

        #endregion Hidden from GUI

        #region DiscoverySupport Methods

        public async IAsyncEnumerable<SMS_R_User> GetAllUsers(string smsProvider, string siteCode)
        {
            foreach (var user in GetSession(smsProvider, siteCode).QueryInstances("select * from SMS_R_User"))
            {
                yield return user.To_SMS_R_User();
            }

            await Task.CompletedTask;
        }

        public async IAsyncEnumerable<SMS_R_UserCore> GetAllUsersCore(string smsProvider, string siteCode)
        {
            foreach (var user in GetSession(smsProvider, siteCode).QueryInstances("select * from SMS_R_User"))
            {
                yield return user.To_SMS_R_UserCore();
            }

            await Task.CompletedTask;
        }

        public Task<IEnumerable<SMS_R_UserCore>> GetAllUsersDiscovery(string smsProvider, string siteCode)
        {
            return Task.FromResult<IEnumerable<SMS_R_UserCore>>(GetSession(smsProvider, siteCode)
                .QueryInstances("select * from SMS_R_User")
                .Select(u => u.To_SMS_R_UserCore())
                .ToList());
        }

        public Task<IEnumerable<CoreCollection>> GetAllUserCollectionsCore(string smsProvider, string siteCode)
        {
            return Task.FromResult(GetCollections(smsProvider, siteCode, CoreCollectionType.User));
        }

        public Task<IEnumerable<SMS_R_System_CollectionMember>> GetAllUserCollectionMembers(string smsProvider, string siteCode)
        {
            return Task.FromResult(GetCollectionMembers(smsProvider, siteCode, CoreCollectionType.User));
        }

        /// <summary>
        /// The user groups ConfigMgr discovered (SMS_R_UserGroup).
        /// </summary>
        public Task<IEnumerable<SMS_R_System_Groups>> GetAllUserGroups(string smsProvider, string siteCode)
        {
            return Task.FromResult<IEnumerable<SMS_R_System_Groups>>(GetSession(smsProvider, siteCode)
                .QueryInstances("select * from SMS_R_UserGroup")
                .Select(g => new SMS_R_System_Groups
                {
                    GroupName = g["UsergroupName"]?.Value as string,
                    GroupType = g.ClassName,
                    ResourceID = g["ResourceID"]?.Value?.ToString(),
                    ADDomainName = g["ADDomainName"]?.Value as string,
                    ObjectGUID = GuidString(g["ObjectGUID"]?.Value)
                })
                .ToList());
        }

        public async IAsyncEnumerable<SMS_R_User> GetUserCollectionMembers(string smsProvider, string siteCode, string collectionId)
        {
            foreach (var user in QueryUsersInCollection(smsProvider, siteCode, collectionId))
            {
                yield return user.To_SMS_R_User();
            }

            await Task.CompletedTask;
        }

        public async IAsyncEnumerable<SMS_R_UserCore> GetUserCollectionMembersCore(string smsProvider, string siteCode, string collectionId)
        {
            foreach (var user in QueryUsersInCollection(smsProvider, siteCode, collectionId))
            {
                yield return user.To_SMS_R_UserCore();
            }

            await Task.CompletedTask;
        }

        #endregion DiscoverySupport Methods

        /// <summary>
        /// Runs an Obvilix plug-in action once for each device the action names by ConfigMgr resource ID, with that
        /// device's parameters and its name as ComputerName; the results go to the callback as they come.
        /// </summary>
        public async Task RunObvilixAction(string smsProvider, string siteCode, ConfigMgrObvilixAction action, IGenericCallback callback)
        {
            bool fqdn = await _settingProvider.UseFQDN();
            var session = GetSession(smsProvider, siteCode);

            var parameterSets = new List<Dictionary<string, object>>();
            foreach (var device in action.Parameters)
            {
                var system = session.QueryInstances($"select * from SMS_R_System where ResourceId = {device.ResourceID}").FirstOrDefault()
                             ?? throw new ArgumentException($"ConfigMgr has no device with resource ID {device.ResourceID}");

                var parameters = new Dictionary<string, object>(device.Parameters ?? new Dictionary<string, object>())
                {
                    ["ComputerName"] = system.To_SMS_R_SystemCore(fqdn).ComputerName
                };
                parameterSets.Add(parameters);
            }

            var completed = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            await _actionRunner.RunAction(action.PluginName, action.Action, parameterSets,
                async progress =>
                {
                    var envelopes = new List<ObvilixResultEnvelope>();
                    if (progress.DataStreamed != null)
                    {
                        envelopes.Add(progress.DataStreamed);
                    }

                    if (progress.Data != null)
                    {
                        envelopes.AddRange(progress.Data);
                    }

                    await callback.Invoke(envelopes);
                },
                complete =>
                {
                    completed.TrySetResult(true);
                    return Task.CompletedTask;
                });

            await completed.Task;
        }

        /// <summary>
        /// Runs the approved ConfigMgr script <paramref name="scriptName"/> on the devices (client operation "Run
        /// Script"), its parameters filled from <paramref name="parameters"/>.
        /// </summary>
        public ClientOperationResult RunConfigMgrScriptOnDevices(string smsProvider, string siteCode, string scriptName, Dictionary<string, object> parameters, IEnumerable<uint> resourceIds)
        {
            var session = GetSession(smsProvider, siteCode);

            var script = session.QueryInstances($"select * from SMS_Scripts where ScriptName = '{Wql(scriptName)}' and ApprovalState = 3").FirstOrDefault()
                         ?? throw new ArgumentException($"No approved ConfigMgr script is named {scriptName}");

            var scriptGuid = script["ScriptGuid"]?.Value as string;
            var scriptParameters = BuildScriptParameters(script["ParamsDefinition"]?.Value as string, parameters ?? new Dictionary<string, object>());

            var content = new XElement("ScriptContent",
                new XAttribute("ScriptGuid", scriptGuid),
                new XElement("ScriptVersion", script["ScriptVersion"]?.Value),
                new XElement("ScriptType", script["ScriptType"]?.Value),
                new XElement("ScriptHash", new XAttribute("ScriptHashAlg", "SHA256"), script["ScriptHash"]?.Value),
                scriptParameters,
                new XElement("ParameterGroupHash", new XAttribute("ParameterHashAlg", "SHA256"), Sha256(scriptParameters.ToString(SaveOptions.DisableFormatting))));

            var operationParameters = new ObvilixCimMethodParametersCollection
            {
                new ObvilixCimMethodParameter { Name = "Param", Value = Convert.ToBase64String(Encoding.UTF8.GetBytes(content.ToString(SaveOptions.DisableFormatting))) },
                new ObvilixCimMethodParameter { Name = "RandomizationWindow", Value = 0u },
                new ObvilixCimMethodParameter { Name = "TargetCollectionID", Value = string.Empty },
                new ObvilixCimMethodParameter { Name = "TargetResourceIDs", Value = resourceIds.ToArray() },
                new ObvilixCimMethodParameter { Name = "Type", Value = (uint)RunScriptOperationType }
            };

            var result = session.InvokeMethod("SMS_ClientOperation", "InitiateClientOperationEx", operationParameters);
            var returnValue = Convert.ToInt32(result.ReturnValue?.Value ?? 0);
            if (returnValue != 0)
            {
                throw new Exception($"Running script {scriptName} failed with return value {returnValue}");
            }

            return new ClientOperationResult { OperationID = Convert.ToUInt32(result.OutParameters?["OperationID"]?.Value ?? 0) };
        }

        #region UI Internal Calls

        public Task<IEnumerable<CoreCollection>> GetAllDeviceCollectionsCore(string smsProvider, string siteCode)
        {
            return Task.FromResult(GetCollections(smsProvider, siteCode, CoreCollectionType.Device));
        }

        public Task<IEnumerable<SMS_R_System_CollectionMember>> GetAllDeviceCollectionMembers(string smsProvider, string siteCode)
        {
            return Task.FromResult(GetCollectionMembers(smsProvider, siteCode, CoreCollectionType.Device));
        }

        /// <summary>
        /// The device collection folders and the device collections, each with the folder it is in ("0": the root).
        /// </summary>
        public async IAsyncEnumerable<CollectionFolder> GetSiteDeviceCollectionsWithFolders(string smsProvider, string siteCode)
        {
            var session = GetSession(smsProvider, siteCode);

            foreach (var folder in session.QueryInstances($"select * from SMS_ObjectContainerNode where ObjectType = {DeviceCollectionObjectType}"))
            {
                yield return new CollectionFolder
                {
                    Name = folder["Name"]?.Value as string,
                    Id = folder["ContainerNodeID"]?.Value?.ToString(),
                    ParentId = folder["ParentContainerNodeID"]?.Value?.ToString(),
                    Type = CmObjectType.Folder
                };
            }

            var folderOfCollection = GetFolderOfCollections(session);
            foreach (var collection in session.QueryInstances($"select CollectionID, Name from SMS_Collection where CollectionType = {(int)CoreCollectionType.Device}"))
            {
                yield return ToCollectionFolder(collection, folderOfCollection);
            }

            await Task.CompletedTask;
        }

        public CollectionFolder GetCollectionById(string smsProvider, string siteCode, string collectionId)
        {
            var session = GetSession(smsProvider, siteCode);
            var collection = session.QueryInstances($"select CollectionID, Name from SMS_Collection where CollectionID = '{Wql(collectionId)}'").FirstOrDefault()
                             ?? throw new ArgumentException($"ConfigMgr has no collection {collectionId}");

            return ToCollectionFolder(collection, GetFolderOfCollections(session));
        }

        #endregion UI Internal Calls

        #region Helpers

        private IEnumerable<CoreCollection> GetCollections(string smsProvider, string siteCode, CoreCollectionType type)
        {
            return GetSession(smsProvider, siteCode)
                .QueryInstances($"select CollectionID, Name, Comment, CollectionType from SMS_Collection where CollectionType = {(int)type}")
                .Select(c => new CoreCollection
                {
                    CollectionID = c["CollectionID"]?.Value as string,
                    Name = c["Name"]?.Value as string,
                    Comment = c["Comment"]?.Value as string,
                    CollectionType = type
                })
                .ToList();
        }

        /// <summary>
        /// Memberships of all collections of one type (SMS_FullCollectionMembership resource type 5: systems, 4: users).
        /// </summary>
        private IEnumerable<SMS_R_System_CollectionMember> GetCollectionMembers(string smsProvider, string siteCode, CoreCollectionType type)
        {
            var resourceType = type == CoreCollectionType.Device ? 5 : 4;
            return GetSession(smsProvider, siteCode)
                .QueryInstances($"select ResourceID, CollectionID from SMS_FullCollectionMembership where ResourceType = {resourceType}")
                .Select(m => new SMS_R_System_CollectionMember
                {
                    ResourceID = m["ResourceID"]?.Value?.ToString(),
                    CollectionID = m["CollectionID"]?.Value as string
                })
                .ToList();
        }

        private IEnumerable<IObvilixCimInstance> QueryUsersInCollection(string smsProvider, string siteCode, string collectionId)
        {
            return GetSession(smsProvider, siteCode).QueryInstances(
                $"select * from SMS_R_User where ResourceId in (select ResourceID from SMS_FullCollectionMembership where CollectionID = '{Wql(collectionId)}')");
        }

        private static Dictionary<string, string> GetFolderOfCollections(IObvilixCimSession session)
        {
            var folders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var item in session.QueryInstances($"select InstanceKey, ContainerNodeID from SMS_ObjectContainerItem where ObjectType = {DeviceCollectionObjectType}"))
            {
                if (item["InstanceKey"]?.Value is string key)
                {
                    folders[key] = item["ContainerNodeID"]?.Value?.ToString();
                }
            }

            return folders;
        }

        private static CollectionFolder ToCollectionFolder(IObvilixCimInstance collection, Dictionary<string, string> folderOfCollection)
        {
            var id = collection["CollectionID"]?.Value as string;
            return new CollectionFolder
            {
                Name = collection["Name"]?.Value as string,
                Id = id,
                ParentId = id != null && folderOfCollection.TryGetValue(id, out var folder) ? folder : "0",
                Type = CmObjectType.Collection
            };
        }

        /// <summary>
        /// The script's parameter definitions (ParamsDefinition, base64 XML) with their values from
        /// <paramref name="values"/>, as the Run Script operation takes them.
        /// </summary>
        private static XElement BuildScriptParameters(string paramsDefinition, Dictionary<string, object> values)
        {
            var scriptParameters = new XElement("ScriptParameters");
            if (string.IsNullOrEmpty(paramsDefinition))
            {
                return scriptParameters;
            }

            // The definition is UTF-16 when it starts with its byte order mark, UTF-8 otherwise.
            var bytes = Convert.FromBase64String(paramsDefinition);
            var encoding = bytes.Length > 1 && bytes[0] == 0xFF && bytes[1] == 0xFE ? Encoding.Unicode : Encoding.UTF8;
            var definition = XDocument.Parse(encoding.GetString(bytes).TrimStart('\uFEFF'));
            foreach (var parameter in definition.Descendants().Where(e => e.Name.LocalName == "ScriptParameter"))
            {
                var name = (string)parameter.Attribute("Name");
                values.TryGetValue(name, out var value);
                scriptParameters.Add(new XElement("ScriptParameter",
                    new XAttribute("ParameterGroupGuid", string.Empty),
                    new XAttribute("ParameterGroupName", "PG_"),
                    new XAttribute("ParameterName", name),
                    new XAttribute("ParameterType", (string)parameter.Attribute("Type") ?? "System.String"),
                    new XAttribute("ParameterValue", value?.ToString() ?? string.Empty)));
            }

            return scriptParameters;
        }

        private static string Sha256(string text)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.Unicode.GetBytes(text)).Select(b => b.ToString("X2")));
            }
        }

        private static string GuidString(object value)
        {
            return value is byte[] bytes && bytes.Length == 16 ? new Guid(bytes).ToString() : value as string;
        }

        /// <summary>Escapes a value for a WQL string literal.</summary>
        private static string Wql(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
        }

        #endregion
    }
}
