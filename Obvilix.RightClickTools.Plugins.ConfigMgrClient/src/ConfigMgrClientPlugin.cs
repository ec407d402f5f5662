using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using CoreConfigMgrClientPlugin = Obvilix.Core.Plugins.ConfigMgrClient.ConfigMgrClientPlugin;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient
{
    /// <summary>
    /// The ConfigMgr client of a device, over its client WMI namespaces (root\ccm and below) and registry; boundaries
    /// over the site's SMS Provider. Client cycles are triggered by the Core ConfigMgr client plug-in.
    /// </summary>
    public class ConfigMgrClientPlugin : IConfigMgrClientPlugin
    {
        private const string Ccm = @"root\ccm";
        private const string ClientSdk = @"root\ccm\ClientSDK";
        private const string SoftMgmtAgent = @"root\ccm\SoftMgmtAgent";
        private const string ActualConfig = @"root\ccm\Policy\Machine\ActualConfig";
        private const string Dcm = @"root\ccm\dcm";

        private readonly IObvilixCimSessionProvider _sessionProvider;
        private readonly IRegistrySessionProvider _registrySessionProvider;
        private readonly CoreConfigMgrClientPlugin _clientActions;

        public ConfigMgrClientPlugin(IObvilixCimSessionProvider sessionProvider, IRegistrySessionProvider registrySessionProvider)
        {
            _sessionProvider = sessionProvider;
            _registrySessionProvider = registrySessionProvider;
            _clientActions = new CoreConfigMgrClientPlugin(sessionProvider);
        }

        #region Client Actions

        public void RunClientAction(string computerName, string guid, bool fullUpdate = false) => _clientActions.RunClientActionCore(computerName, guid, fullUpdate);

        public void ApplicationDeploymentEvaluationCycle(string computerName) => Trigger(computerName, "121");

        public void DiscoveryDataCollectionCycle(string computerName, bool fullUpdate = false) => Trigger(computerName, "003", fullUpdate);

        public void FileCollectionCycle(string computerName, bool fullUpdate = false) => Trigger(computerName, "010", fullUpdate);

        public void HardwareInventoryCycle(string computerName, bool fullUpdate = false) => Trigger(computerName, "001", fullUpdate);

        public void MachinePolicyRetrievalandEvaluationCycle(string computerName)
        {
            Trigger(computerName, "021");
            Trigger(computerName, "022");
        }

        public void SendUnsentStateMessages(string computerName) => Trigger(computerName, "111");

        public void SoftwareInventoryCycle(string computerName, bool fullUpdate = false) => Trigger(computerName, "002", fullUpdate);

        public void SoftwareMeteringUsageReportCycle(string computerName) => Trigger(computerName, "031");

        public void SoftwareUpdatesDeploymentEvaluationCycle(string computerName) => Trigger(computerName, "108");

        public void SoftwareUpdatesScanCycle(string computerName) => Trigger(computerName, "113");

        public void StateMessageCacheCleanup(string computerName) => Trigger(computerName, "112");

        public void WindowsInstallerSourceListUpdateCycle(string computerName) => Trigger(computerName, "032");

        private void Trigger(string computerName, string scheduleNumber, bool fullUpdate = false)
        {
            _clientActions.RunClientActionCore(computerName, "{00000000-0000-0000-0000-000000000" + scheduleNumber + "}", fullUpdate);
        }

        #endregion

        #region Cache Actions

        public ChangeCacheSizeResult ChangeCacheSize(string computerName, uint cacheSize)
        {
            var session = _sessionProvider.GetSession(computerName, SoftMgmtAgent);
            var config = GetCacheConfig(session);
            var currentSize = Convert.ToUInt32(config["Size"].Value);

            config["Size"].Value = cacheSize;
            session.ModifyInstance(config);

            return new ChangeCacheSizeResult { CurrentSize = currentSize, NewSize = cacheSize };
        }

        public void ClearCache(string computerName)
        {
            var session = _sessionProvider.GetSession(computerName, SoftMgmtAgent);
            foreach (var item in session.QueryInstances("select * from CacheInfoEx").ToList())
            {
                if (item["PersistInCache"]?.Value as uint? == 1)
                {
                    continue;
                }

                session.DeleteInstance(item);
            }
        }

        public void InstallApplication(string computerName, string application) => EnforceApplication(computerName, application, "Install");

        public void UninstallApplication(string computerName, string application) => EnforceApplication(computerName, application, "Uninstall");

        public void RestartSMSAgentHost(string computerName)
        {
            RunProcess(computerName, "cmd.exe /c net stop CcmExec /y & net start CcmExec");
        }

        public void RunCcmEval(string computerName)
        {
            RunProcess(computerName, "cmd.exe /c \"%windir%\\CCM\\CcmEval.exe\"");
        }

        public void UninstallConfigMgrClient(string computerName)
        {
            RunProcess(computerName, "cmd.exe /c \"%windir%\\ccmsetup\\ccmsetup.exe\" /uninstall");
        }

        public void RepairConfigMgrClient(string computerName)
        {
            CheckReturnValue(_sessionProvider.GetSession(computerName, Ccm).InvokeMethod("SMS_Client", "RepairClient"), "Repairing the client");
        }

        #endregion

        #region Get Information Actions

        public async Task<ClientInformationGeneral> GetGeneralClientInformation(string computerName)
        {
            var session = _sessionProvider.GetSession(computerName, Ccm);
            var authority = session.QueryInstances("select * from SMS_Authority").FirstOrDefault();
            var advanced = await GetAdvancedClientInformation(computerName);

            return new ClientInformationGeneral
            {
                ClientVersion = session.QueryInstances("select * from SMS_Client").FirstOrDefault()?["ClientVersion"]?.Value as string,
                SiteCode = (authority?["Name"]?.Value as string)?.Replace("SMS:", string.Empty),
                ManagementPoint = authority?["CurrentManagementPoint"]?.Value as string,
                ManagementPoints = session.QueryInstances("select * from SMS_LookupMP").Select(mp => mp["Name"]?.Value as string).ToList(),
                ProxyManagementPoint = session.QueryInstances("select * from SMS_MPProxyInformation").FirstOrDefault()?["Name"]?.Value as string,
                GUID = session.QueryInstances("select * from CCM_Client").FirstOrDefault()?["ClientId"]?.Value as string,
                HTTPPort = advanced.HTTPPort,
                HTTPSPort = advanced.HTTPSPort,
                InternetManagementPoint = advanced.InternetManagementPoint,
                DNSSuffix = advanced.DNSSuffix,
                ServerLocatorPort = advanced.ServerLocatorPort
            };
        }

        public async Task<ClientInformationAdvanced> GetAdvancedClientInformation(string computerName)
        {
            using (var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64))
            using (var ccm = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\CCM", false))
            using (var locationServices = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\CCM\LocationServices", false))
            {
                return new ClientInformationAdvanced
                {
                    HTTPPort = ccm?.GetValue("HttpPort")?.ToString(),
                    HTTPSPort = ccm?.GetValue("HttpsPort")?.ToString(),
                    InternetManagementPoint = ccm?.GetValue("Internet MP Hostname")?.ToString(),
                    DNSSuffix = locationServices?.GetValue("DnsSuffix")?.ToString(),
                    ServerLocatorPort = ccm?.GetValue("ServerLocatorPort")?.ToString()
                };
            }
        }

        public IEnumerable<ConfigMgrClientComponent> GetClientInstalledComponents(string computerName)
        {
            var enabled = _sessionProvider.GetSession(computerName, ActualConfig)
                .QueryInstances("select * from CCM_ComponentClientConfig")
                .Where(c => c["ComponentName"]?.Value is string)
                .GroupBy(c => (string)c["ComponentName"].Value, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First()["Enabled"]?.Value as bool?, StringComparer.OrdinalIgnoreCase);

            return _sessionProvider.GetSession(computerName, Ccm)
                .QueryInstances("select * from CCM_InstalledComponent")
                .Select(c => new ConfigMgrClientComponent
                {
                    DisplayName = c["DisplayName"]?.Value as string,
                    ComponentVersion = Version.TryParse(c["Version"]?.Value as string, out var version) ? version : null,
                    Enabled = enabled.TryGetValue(c["Name"]?.Value as string ?? string.Empty, out var isEnabled) && isEnabled.HasValue
                        ? (isEnabled.Value ? "Enabled" : "Disabled")
                        : null
                })
                .ToList();
        }

        public IEnumerable<GeneralCacheInformation> GetClientCacheGeneralInformation(string computerName)
        {
            return _sessionProvider.GetSession(computerName, SoftMgmtAgent)
                .QueryInstances("select * from CacheConfig")
                .Select(c => new GeneralCacheInformation
                {
                    CachePath = c["Location"]?.Value as string,
                    MaxSize = Convert.ToDouble(c["Size"]?.Value ?? 0)
                })
                .ToList();
        }

        public IEnumerable<CacheContentItem> GetClientCacheInformation(string computerName)
        {
            return _sessionProvider.GetSession(computerName, SoftMgmtAgent)
                .QueryInstances("select * from CacheInfoEx")
                .Select(ToCacheContentItem)
                .ToList();
        }

        public ClientInformationCacheData GetClientInformationCacheData(string computerName)
        {
            var session = _sessionProvider.GetSession(computerName, SoftMgmtAgent);
            var config = GetCacheConfig(session);
            var maxSize = Convert.ToDouble(config["Size"]?.Value ?? 0);

            // content sizes are in KB, the cache size in MB
            var used = session.QueryInstances("select * from CacheInfoEx").Sum(i => Convert.ToDouble(i["ContentSize"]?.Value ?? 0)) / 1024;

            return new ClientInformationCacheData
            {
                CachePath = config["Location"]?.Value as string,
                MaxSize = maxSize,
                UsedCacheSpace = used,
                AvailableCacheSpace = maxSize - used,
                PercentCacheUsed = maxSize > 0 ? used / maxSize * 100 : 0
            };
        }

        public IEnumerable<ConfigMgrApplication> GetDeployedApplications(string computerName)
        {
            return _sessionProvider.GetSession(computerName, ClientSdk)
                .QueryInstances("select * from CCM_Application")
                .Select(a => new ConfigMgrApplication
                {
                    ComputerName = computerName,
                    DisplayName = a["FullName"]?.Value as string ?? a["Name"]?.Value as string,
                    InstallState = a["InstallState"]?.Value as string,
                    ContentSize = a["ContentSize"]?.Value as uint?,
                    PercentComplete = a["PercentComplete"]?.Value as uint?,
                    Version = a["SoftwareVersion"]?.Value as string,
                    Required = a["ResolvedState"]?.Value as string,
                    MachineTarget = a["IsMachineTarget"]?.Value as bool? == true,
                    Deadline = a["Deadline"]?.Value as DateTime?,
                    LastEvaluated = a["LastEvalTime"]?.Value as DateTime?,
                    Publisher = a["Publisher"]?.Value as string,
                    DatePublished = a["ReleaseDate"]?.Value as DateTime?,
                    RestartRequired = a["RebootOutsideServiceWindows"]?.Value as bool? == true,
                    Icon = a["Icon"]?.Value as string,
                    ErrorCode = a["ErrorCode"]?.Value as uint?
                })
                .ToList();
        }

        public async Task<UserPolicyEndpointData> GetUserPolicyEndpoint(string computerName)
        {
            var general = await GetGeneralClientInformation(computerName);
            var os = _sessionProvider.GetSession(computerName, @"root\cimv2").QueryInstances("select * from Win32_OperatingSystem").FirstOrDefault();

            return new UserPolicyEndpointData
            {
                URL = general.ManagementPoint == null ? null : "http://" + general.ManagementPoint + "/ccm_system_windowsauth/request",
                OSArchitecture = os?["OSArchitecture"]?.Value as string,
                OSProductType = os?["ProductType"]?.Value?.ToString(),
                OSVersion = os?["Version"]?.Value as string
            };
        }

        public DeviceId GetDeviceId(string computerName)
        {
            var client = _sessionProvider.GetSession(computerName, Ccm).QueryInstances("select * from CCM_Client").FirstOrDefault();

            // the signed form of the ID is made by the client for its management point requests and is not exposed here
            return new DeviceId { ClientId = client?["ClientId"]?.Value as string };
        }

        public void InstallUserApplication(string computerName, byte[] policyAssignmentsDocument, string bodySignature, string applicationID)
        {
            throw new NotSupportedException("Installing a user-targeted application needs the management point's user policy request, which is not implemented");
        }

        public IEnumerable<CCM_Program> GetDeployedPrograms(string computerName) => GetPrograms(computerName, false);

        public async Task InstallApplicationOrProgram(string computerName, SWType softwareType, string application = "", string packageID = "", string programID = "")
        {
            if (softwareType == SWType.Application)
            {
                InstallApplication(computerName, application);
                return;
            }

            await InstallProgram(computerName, packageID, programID);
        }

        public Task InstallProgram(string computerName, string packageID, string programID)
        {
            ExecuteProgram(computerName, packageID, programID);
            return Task.CompletedTask;
        }

        public Task StartTaskSequence(string computerName, string packageID, string programID)
        {
            ExecuteProgram(computerName, packageID, programID);
            return Task.CompletedTask;
        }

        public IEnumerable<CCM_ServiceWindow> GetServiceWindows(string computerName)
        {
            return _sessionProvider.GetSession(computerName, ClientSdk)
                .QueryInstances("select * from CCM_ServiceWindow")
                .Select(w => new CCM_ServiceWindow
                {
                    Duration = w["Duration"]?.Value as uint?,
                    EndTime = w["EndTime"]?.Value as DateTime?,
                    ID = w["ID"]?.Value as string,
                    StartTime = w["StartTime"]?.Value as DateTime?,
                    Type = (ServiceWindowType)Convert.ToUInt32(w["Type"]?.Value ?? 0)
                })
                .ToList();
        }

        public IEnumerable<SMS_DesiredConfiguration> GetConfigurationBaselines(string computerName)
        {
            return _sessionProvider.GetSession(computerName, Dcm)
                .QueryInstances("select * from SMS_DesiredConfiguration")
                .Select(b => new SMS_DesiredConfiguration
                {
                    ComplianceDetails = b["ComplianceDetails"]?.Value as string,
                    DisplayName = b["DisplayName"]?.Value as string,
                    IsMachineTarget = b["IsMachineTarget"]?.Value as bool?,
                    LastComplianceStatus = (ComplianceStatus)Convert.ToUInt32(b["LastComplianceStatus"]?.Value ?? (uint)ComplianceStatus.Unknown),
                    LastEvalTime = b["LastEvalTime"]?.Value as DateTime?,
                    Name = b["Name"]?.Value as string,
                    PolicyType = b["PolicyType"]?.Value as uint?,
                    Status = b["Status"]?.Value as uint?,
                    Version = b["Version"]?.Value as uint?
                })
                .ToList();
        }

        public void EvaluateConfigurationBaseline(string computerName, string cbName, uint cbVersion)
        {
            var result = _sessionProvider.GetSession(computerName, Dcm).InvokeMethod("SMS_DesiredConfiguration", "TriggerEvaluation",
                new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter { Name = "Name", Value = cbName },
                    new ObvilixCimMethodParameter { Name = "Version", Value = cbVersion },
                    new ObvilixCimMethodParameter { Name = "IsMachineTarget", Value = true },
                    new ObvilixCimMethodParameter { Name = "IsEnforced", Value = true }
                });
            CheckReturnValue(result, "Evaluating the configuration baseline");
        }

        public IEnumerable<CCM_Program> GetDeployedTaskSequences(string computerName) => GetPrograms(computerName, true);

        public async Task<IEnumerable<DeploymentExecutionResult>> GetClientExecutionHistory(string computerName)
        {
            var results = new List<DeploymentExecutionResult>();
            const string historyKey = @"SOFTWARE\Microsoft\SMS\Mobile Client\Software Distribution\Execution History";

            using (var baseKey = await _registrySessionProvider.GetSession(computerName).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64))
            using (var history = baseKey.OpenSubKey(historyKey, false))
            {
                if (history == null)
                {
                    return results;
                }

                // Execution History\<user or System>\<package ID>\<execution>
                foreach (var user in history.GetSubKeyNames())
                using (var userKey = history.OpenSubKey(user, false))
                {
                    foreach (var packageId in userKey.GetSubKeyNames())
                    using (var packageKey = userKey.OpenSubKey(packageId, false))
                    {
                        foreach (var execution in packageKey.GetSubKeyNames())
                        using (var executionKey = packageKey.OpenSubKey(execution, false))
                        {
                            results.Add(new DeploymentExecutionResult
                            {
                                Name = executionKey.GetValue("_ProgramID")?.ToString(),
                                State = executionKey.GetValue("_State")?.ToString(),
                                User = user,
                                PackageID = packageId,
                                StartTime = executionKey.GetValue("_RunStartTime")?.ToString(),
                                ErrorCode = executionKey.GetValue("SuccessOrFailureCode")?.ToString(),
                                ErrorReason = executionKey.GetValue("SuccessOrFailureReason")?.ToString()
                            });
                        }
                    }
                }
            }

            return results;
        }

        public IEnumerable<ConfigMgrBoundaryGroup> GetBoundaryGroups(string smsProvider, string siteCode, IEnumerable<string> boundaryIds)
        {
            var session = _sessionProvider.GetSession(smsProvider, @"root\sms\site_" + siteCode);
            var ids = new HashSet<string>(boundaryIds ?? Enumerable.Empty<string>());

            var groupIds = session.QueryInstances("select * from SMS_BoundaryGroupMembers")
                .Where(m => ids.Contains(m["BoundaryID"]?.Value?.ToString()))
                .Select(m => m["GroupID"]?.Value?.ToString())
                .ToList();

            return session.QueryInstances("select * from SMS_BoundaryGroup")
                .Where(g => groupIds.Contains(g["GroupID"]?.Value?.ToString()))
                .Select(g => new ConfigMgrBoundaryGroup
                {
                    DisplayName = g["Name"]?.Value as string,
                    SiteAssignment = g["DefaultSiteCode"]?.Value as string,
                    Description = g["Description"]?.Value as string
                })
                .ToList();
        }

        public async Task<IEnumerable<ConfigMgrBoundary>> GetBoundaries(string computerName, string smsProvider, string siteCode, string resourceId)
        {
            var device = await GetBoundaryInformation(computerName);
            var session = _sessionProvider.GetSession(smsProvider, @"root\sms\site_" + siteCode);

            return session.QueryInstances("select * from SMS_Boundary")
                .Where(b => BoundaryMatches(Convert.ToUInt32(b["BoundaryType"]?.Value ?? uint.MaxValue), b["Value"]?.Value as string, device))
                .Select(b => new ConfigMgrBoundary
                {
                    Boundary = b["DisplayName"]?.Value as string,
                    Type = BoundaryTypeName(Convert.ToUInt32(b["BoundaryType"]?.Value ?? uint.MaxValue)),
                    Description = b["Value"]?.Value as string,
                    GroupCount = Convert.ToUInt32(b["GroupCount"]?.Value ?? 0),
                    DateCreated = b["CreatedOn"]?.Value as DateTime? ?? default,
                    BoundaryID = Convert.ToUInt32(b["BoundaryID"]?.Value ?? 0)
                })
                .ToList();
        }

        public async Task<ClientBoundaryData> GetBoundaryInformation(string name)
        {
            var data = new ClientBoundaryData();

            using (var baseKey = await _registrySessionProvider.GetSession(name).OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64))
            using (var netlogon = baseKey.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Netlogon\Parameters", false))
            {
                data.AdSite = netlogon?.GetValue("DynamicSiteName")?.ToString()?.TrimEnd('\0');
            }

            foreach (var adapter in _sessionProvider.GetSession(name, @"root\cimv2").QueryInstances("select * from Win32_NetworkAdapterConfiguration where IPEnabled = true"))
            {
                var addresses = adapter["IPAddress"]?.Value as string[] ?? new string[0];
                var subnets = adapter["IPSubnet"]?.Value as string[] ?? new string[0];

                for (var i = 0; i < addresses.Length; i++)
                {
                    data.IpAddresses.Add(new ClientIpBoundaryData { IpAddress = addresses[i], Subnet = i < subnets.Length ? subnets[i] : null });
                }
            }

            return data;
        }

        public IEnumerable<ObvilixResult<CacheContentItem>> RemoveItemsFromCache(string computerName, IEnumerable<string> cacheIds)
        {
            var session = _sessionProvider.GetSession(computerName, SoftMgmtAgent);
            var items = session.QueryInstances("select * from CacheInfoEx").ToList();
            var results = new List<ObvilixResult<CacheContentItem>>();

            foreach (var cacheId in cacheIds)
            {
                var item = items.FirstOrDefault(i => string.Equals(i["CacheId"]?.Value as string, cacheId, StringComparison.OrdinalIgnoreCase));
                if (item == null)
                {
                    results.Add(ObvilixResult<CacheContentItem>.Failure(new CacheContentItem { CacheID = cacheId }, errorMessage: "Cache item " + cacheId + " was not found"));
                    continue;
                }

                try
                {
                    session.DeleteInstance(item);
                    results.Add(ObvilixResult<CacheContentItem>.Success(ToCacheContentItem(item)));
                }
                catch (Exception e)
                {
                    results.Add(ObvilixResult<CacheContentItem>.Failure(ToCacheContentItem(item), e, e.Message));
                }
            }

            return results;
        }

        #endregion

        #region Client Split Actions

        public IEnumerable<Deployment> GetDeploymentsForComputer(string computerName)
        {
            return GetSoftwareDistributionPolicies(computerName)
                .Where(p => p["ADV_AdvertisementID"]?.Value is string)
                .GroupBy(p => (string)p["ADV_AdvertisementID"].Value)
                .Select(g =>
                {
                    var first = g.First();
                    var deployment = new Deployment
                    {
                        DeploymentID = g.Key,
                        PackageID = first["PKG_PackageID"]?.Value as string,
                        Name = first["PKG_Name"]?.Value as string,
                        IsTaskSequence = first["TS_Sequence"]?.Value != null
                    };
                    deployment.PackageList.AddRange(g.Select(p => new Package { PackageID = p["PKG_PackageID"]?.Value as string, Name = p["PKG_Name"]?.Value as string })
                        .GroupBy(p => p.PackageID).Select(p => p.First()));
                    return deployment;
                })
                .ToList();
        }

        public IEnumerable<TaskSequence> DeviceTaskSequenceInformation(string computerName)
        {
            return _sessionProvider.GetSession(computerName, ActualConfig)
                .QueryInstances("select * from CCM_TaskSequence")
                .Select(t => new TaskSequence { TaskSequenceName = t["PKG_Name"]?.Value as string, TaskSequenceID = t["PKG_PackageID"]?.Value as string })
                .GroupBy(t => t.TaskSequenceID)
                .Select(g => g.First())
                .ToList();
        }

        public IEnumerable<Package> DevicePackageInformation(string computerName)
        {
            return GetSoftwareDistributionPolicies(computerName)
                .Where(p => p["TS_Sequence"]?.Value == null)
                .Select(p => new Package { PackageID = p["PKG_PackageID"]?.Value as string, Name = p["PKG_Name"]?.Value as string })
                .GroupBy(p => p.PackageID)
                .Select(g => g.First())
                .ToList();
        }

        public void RerunDeploymentForComputer(string computerName, string deploymentId)
        {
            var policySession = _sessionProvider.GetSession(computerName, ActualConfig);
            var policies = policySession.QueryInstances("select * from CCM_SoftwareDistribution where ADV_AdvertisementID = '" + EscapeWql(deploymentId) + "'").ToList();
            if (policies.Count == 0)
            {
                throw new ArgumentException("Deployment " + deploymentId + " was not found on " + computerName);
            }

            // the deployment reruns when its policy allows it and its schedule is triggered
            foreach (var policy in policies)
            {
                policy["ADV_RepeatRunBehavior"].Value = "RerunAlways";
                policy["ADV_MandatoryAssignments"].Value = true;
                policySession.ModifyInstance(policy);
            }

            var schedules = policySession.QueryInstances("select * from CCM_Scheduler_ScheduledMessage where ScheduledMessageID like '" + EscapeWql(deploymentId) + "-%'");
            var ccm = _sessionProvider.GetSession(computerName, Ccm);
            foreach (var schedule in schedules)
            {
                CheckReturnValue(ccm.InvokeMethod("SMS_Client", "TriggerSchedule", new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter { Name = "sScheduleID", Value = schedule["ScheduledMessageID"]?.Value }
                }), "Rerunning the deployment");
            }
        }

        public void CancelClientActivities(string computerName)
        {
            var session = _sessionProvider.GetSession(computerName, SoftMgmtAgent);
            foreach (var request in session.QueryInstances("select * from CCM_ExecutionRequestEx").ToList())
            {
                session.DeleteInstance(request);
            }
        }

        #endregion

        #region Software Updates

        public void InstallSoftwareUpdates(string computerName) => InstallUpdates(computerName, null);

        public void InstallSoftwareUpdatesById(string computerName, IEnumerable<string> softwareUpdateIds) => InstallUpdates(computerName, new HashSet<string>(softwareUpdateIds, StringComparer.OrdinalIgnoreCase));

        public IEnumerable<CCM_SoftwareUpdate> GetMissingSoftwareUpdates(string computerName)
        {
            return GetMissingUpdateInstances(computerName)
                .Select(u => new CCM_SoftwareUpdate
                {
                    ArticleID = u["ArticleID"]?.Value as string,
                    BulletinID = u["BulletinID"]?.Value as string,
                    ComplianceState = u["ComplianceState"]?.Value as uint?,
                    ContentSize = u["ContentSize"]?.Value as uint?,
                    Deadline = u["Deadline"]?.Value as DateTime?,
                    Description = u["Description"]?.Value as string,
                    ErrorCode = u["ErrorCode"]?.Value as uint?,
                    EvaluationState = u["EvaluationState"]?.Value as uint?,
                    ExclusiveUpdate = u["ExclusiveUpdate"]?.Value as bool?,
                    FullName = u["FullName"]?.Value as string,
                    IsUpgrade = u["IsUpgrade"]?.Value as bool?,
                    MaxExecutionTime = u["MaxExecutionTime"]?.Value as uint?,
                    Name = u["Name"]?.Value as string,
                    NextUserScheduledTime = u["NextUserScheduledTime"]?.Value as DateTime?,
                    NotifyUser = u["NotifyUser"]?.Value as bool?,
                    OverrideServiceWindows = u["OverrideServiceWindows"]?.Value as bool?,
                    PercentComplete = u["PercentComplete"]?.Value as uint?,
                    Publisher = u["Publisher"]?.Value as string,
                    RebootOutsideServiceWindows = u["RebootOutsideServiceWindows"]?.Value as bool?,
                    RestartDeadline = u["RestartDeadline"]?.Value as DateTime?,
                    StartTime = u["StartTime"]?.Value as DateTime?,
                    UpdateID = u["UpdateID"]?.Value as string,
                    URL = u["URL"]?.Value as string,
                    UserUIExperience = u["UserUIExperience"]?.Value as bool?
                })
                .ToList();
        }

        public void RefreshUpdatesComplianceState(string computerName)
        {
            RunProcess(computerName, "powershell.exe -NoProfile -Command \"(New-Object -ComObject Microsoft.CCM.UpdatesStore).RefreshServerComplianceState()\"");
        }

        #endregion

        #region Toast Notification

        public void SendCmClientToastNotification(string computerName, string title, string message)
        {
            throw new NotSupportedException("Sending a ConfigMgr client notification is not implemented");
        }

        #endregion

        private void EnforceApplication(string computerName, string application, string method)
        {
            var session = _sessionProvider.GetSession(computerName, ClientSdk);
            var app = session.QueryInstances("select * from CCM_Application where Id = '" + EscapeWql(application) + "'").FirstOrDefault()
                      ?? throw new ArgumentException("Application " + application + " is not deployed to " + computerName);

            var result = session.InvokeMethod("CCM_Application", method, new ObvilixCimMethodParametersCollection
            {
                new ObvilixCimMethodParameter { Name = "Id", Value = app["Id"]?.Value },
                new ObvilixCimMethodParameter { Name = "Revision", Value = app["Revision"]?.Value },
                new ObvilixCimMethodParameter { Name = "IsMachineTarget", Value = app["IsMachineTarget"]?.Value },
                new ObvilixCimMethodParameter { Name = "EnforcePreference", Value = 0u },
                new ObvilixCimMethodParameter { Name = "Priority", Value = "High" },
                new ObvilixCimMethodParameter { Name = "IsRebootIfNeeded", Value = false }
            });
            CheckReturnValue(result, method + " of " + application);
        }

        private void ExecuteProgram(string computerName, string packageID, string programID)
        {
            var result = _sessionProvider.GetSession(computerName, ClientSdk).InvokeMethod("CCM_ProgramsManager", "ExecuteProgram",
                new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter { Name = "ProgramID", Value = programID },
                    new ObvilixCimMethodParameter { Name = "PackageID", Value = packageID }
                });
            CheckReturnValue(result, "Running program " + programID + " of " + packageID);
        }

        private IEnumerable<CCM_Program> GetPrograms(string computerName, bool taskSequences)
        {
            return _sessionProvider.GetSession(computerName, ClientSdk)
                .QueryInstances("select * from CCM_Program")
                .Where(p => (p["TaskSequence"]?.Value as bool? == true) == taskSequences)
                .Select(p => new CCM_Program
                {
                    ActivationTime = p["ActivationTime"]?.Value as DateTime?,
                    AdvertisedDirectly = p["AdvertisedDirectly"]?.Value as bool?,
                    Categories = p["Categories"]?.Value as string[],
                    CompletionAction = (CompletionAction)Convert.ToUInt32(p["CompletionAction"]?.Value ?? (uint)CompletionAction.NoAction),
                    ContentSize = p["ContentSize"]?.Value as uint?,
                    Deadline = p["Deadline"]?.Value as DateTime?,
                    DependentPackageID = p["DependentPackageID"]?.Value as string,
                    DependentProgramID = p["DependentProgramID"]?.Value as string,
                    Description = p["Description"]?.Value as string,
                    DiskSpaceRequired = p["DiskSpaceRequired"]?.Value as uint?,
                    Duration = p["Duration"]?.Value as uint?,
                    ErrorCode = p["ErrorCode"]?.Value as uint?,
                    EstimatedDownloadSizeMB = p["EstimatedDownloadSizeMB"]?.Value as uint?,
                    EstimatedInstallTime = p["EstimatedInstallTime"]?.Value as uint?,
                    EstimatedRunTimeMinutes = p["EstimatedRunTimeMinutes"]?.Value as uint?,
                    EvaluationState = (EvaluationState)Convert.ToUInt32(p["EvaluationState"]?.Value ?? 0u),
                    ExpirationTime = p["ExpirationTime"]?.Value as DateTime?,
                    ForceDependencyToRun = p["ForceDependencyToRun"]?.Value as bool?,
                    FullName = p["FullName"]?.Value as string,
                    HighImpact = p["HighImpact"]?.Value as bool?,
                    HighImpactTaskSequence = p["HighImpactTaskSequence"]?.Value as bool?,
                    LastExitCode = p["LastExitCode"]?.Value as uint?,
                    LastRunStatus = p["LastRunStatus"]?.Value as string,
                    LastRunTime = p["LastRunTime"]?.Value as DateTime?,
                    Level = p["Level"]?.Value as uint?,
                    LocalizedTaskSequenceDescription = p["LocalizedTaskSequenceDescription"]?.Value as string,
                    LocalizedTaskSequenceName = p["LocalizedTaskSequenceName"]?.Value as string,
                    Name = p["Name"]?.Value as string,
                    NextUserScheduledTime = p["NextUserScheduledTime"]?.Value as DateTime?,
                    NotifyUser = p["NotifyUser"]?.Value as bool?,
                    PackageID = p["PackageID"]?.Value as string,
                    PackageLanguage = p["PackageLanguage"]?.Value as string,
                    PackageName = p["PackageName"]?.Value as string,
                    PercentComplete = p["PercentComplete"]?.Value as uint?,
                    ProgramID = p["ProgramID"]?.Value as string,
                    Published = p["Published"]?.Value as bool?,
                    Publisher = p["Publisher"]?.Value as string,
                    RepeatRunBehavior = Enum.TryParse(p["RepeatRunBehavior"]?.Value as string, out RepeatRunBehavior repeat) ? repeat : RepeatRunBehavior.RerunNever,
                    RequiresUserInput = p["RequiresUserInput"]?.Value as bool?,
                    RestartRequired = p["RestartRequired"]?.Value as bool?,
                    RunAtLogoff = p["RunAtLogoff"]?.Value as bool?,
                    RunAtLogon = p["RunAtLogon"]?.Value as bool?,
                    RunDependent = p["RunDependent"]?.Value as bool?,
                    Status = p["Status"]?.Value as string,
                    TaskSequence = p["TaskSequence"]?.Value as bool?,
                    Type = p["Type"]?.Value as uint?,
                    Version = p["Version"]?.Value as string
                })
                .ToList();
        }

        private IEnumerable<IObvilixCimInstance> GetSoftwareDistributionPolicies(string computerName)
        {
            return _sessionProvider.GetSession(computerName, ActualConfig).QueryInstances("select * from CCM_SoftwareDistribution").ToList();
        }

        private IEnumerable<IObvilixCimInstance> GetMissingUpdateInstances(string computerName)
        {
            return _sessionProvider.GetSession(computerName, ClientSdk).QueryInstances("select * from CCM_SoftwareUpdate where ComplianceState = 0").ToList();
        }

        private void InstallUpdates(string computerName, HashSet<string> updateIds)
        {
            var updates = GetMissingUpdateInstances(computerName)
                .Where(u => updateIds == null || updateIds.Contains(u["UpdateID"]?.Value as string ?? string.Empty))
                .ToArray();
            if (updates.Length == 0)
            {
                return;
            }

            var result = _sessionProvider.GetSession(computerName, ClientSdk).InvokeMethod("CCM_SoftwareUpdatesManager", "InstallUpdates",
                new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter { Name = "CCMUpdates", Value = updates }
                });
            CheckReturnValue(result, "Installing the software updates");
        }

        private static IObvilixCimInstance GetCacheConfig(IObvilixCimSession session)
        {
            return session.QueryInstances("select * from CacheConfig").FirstOrDefault()
                   ?? throw new Exception("The ConfigMgr client cache configuration was not found");
        }

        private static CacheContentItem ToCacheContentItem(IObvilixCimInstance item)
        {
            return new CacheContentItem
            {
                ContentID = item["ContentId"]?.Value as string,
                CacheID = item["CacheId"]?.Value as string,
                Size = item["ContentSize"]?.Value as uint?,
                Version = item["ContentVer"]?.Value as string,
                LastUsed = item["LastReferenced"]?.Value as DateTime?,
                Location = item["Location"]?.Value as string,
                Persistent = Convert.ToUInt32(item["PersistInCache"]?.Value ?? 0u) == 1
            };
        }

        private void RunProcess(string computerName, string commandLine)
        {
            CheckReturnValue(_sessionProvider.GetSession(computerName, @"root\cimv2").Win32_Process_CreateProcessHidden(commandLine), "Starting " + commandLine);
        }

        private static void CheckReturnValue(IObvilixCimMethodResult result, string what)
        {
            var value = result?.ReturnValue?.Value;
            if (value != null && Convert.ToInt64(value) != 0)
            {
                throw new Exception(what + " failed with exit code " + value);
            }
        }

        private static string EscapeWql(string value) => value?.Replace("\\", "\\\\").Replace("'", "\\'");

        /// <summary>Boundary types of SMS_Boundary: 0 IP subnet, 1 AD site, 2 IPv6 prefix, 3 IP address range.</summary>
        private static string BoundaryTypeName(uint type)
        {
            switch (type)
            {
                case 0: return "IP Subnet";
                case 1: return "Active Directory Site";
                case 2: return "IPv6 Prefix";
                case 3: return "IP Address Range";
                default: return type.ToString();
            }
        }

        private static bool BoundaryMatches(uint type, string value, ClientBoundaryData device)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            switch (type)
            {
                case 0:
                    return device.IpAddresses.Any(ip => SubnetId(ip) == value);
                case 1:
                    return string.Equals(device.AdSite, value, StringComparison.OrdinalIgnoreCase);
                case 2:
                    return device.IpAddresses.Any(ip => ip.IpAddress.Contains(":") && ip.IpAddress.StartsWith(value.TrimEnd(':'), StringComparison.OrdinalIgnoreCase));
                case 3:
                    var range = value.Split('-');
                    return range.Length == 2 && device.IpAddresses.Any(ip => InRange(ip.IpAddress, range[0], range[1]));
                default:
                    return false;
            }
        }

        private static string SubnetId(ClientIpBoundaryData ip)
        {
            if (!IPAddress.TryParse(ip.IpAddress, out var address) || !IPAddress.TryParse(ip.Subnet ?? string.Empty, out var mask)
                || address.GetAddressBytes().Length != 4 || mask.GetAddressBytes().Length != 4)
            {
                return null;
            }

            var a = address.GetAddressBytes();
            var m = mask.GetAddressBytes();
            return new IPAddress(new[] { (byte)(a[0] & m[0]), (byte)(a[1] & m[1]), (byte)(a[2] & m[2]), (byte)(a[3] & m[3]) }).ToString();
        }

        private static bool InRange(string address, string first, string last)
        {
            uint? ToNumber(string s) => IPAddress.TryParse(s.Trim(), out var ip) && ip.GetAddressBytes().Length == 4
                ? (uint?)ip.GetAddressBytes().Aggregate(0u, (n, b) => (n << 8) | b)
                : null;

            var value = ToNumber(address);
            var low = ToNumber(first);
            var high = ToNumber(last);
            return value.HasValue && low.HasValue && high.HasValue && value >= low && value <= high;
        }
    }
}
