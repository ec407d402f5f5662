/*
 * Reruns the selected deployments on every device each one targets. Each input row gives a
 * deployment ID and feature type. That row's devices are found by a WMI query against the SMS
 * provider, and one ComputerName/DeploymentID entry is added for each device. When all rows are
 * done, a two-grid results window lists the devices, and once its Show has been awaited, the
 * collected entries go to the window's RerunDeployment action.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RerunAdvertisement
{
    public class MultipleRerunAdvertisement : IPlugin
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IDeviceUtilities _deviceUtils;

        public MultipleRerunAdvertisement(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtils)
        {
            _serviceProvider = serviceProvider;
            _deviceUtils = deviceUtils;
        }

        public string Id => "aa4056e5-f0da-4206-9f3c-8bc0a5f86dd5";

        public string DisplayName => "Rerun Deployment";

        public Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", "RerunDeployment");
        }

        /// <summary>
        /// Gathers devices and action entries for all input rows first, then opens a single window
        /// for the combined set.
        /// </summary>
        public async Task Execute(InputParameters parameters)
        {
            string deploymentId = "";
            List<ConfigMgrObject> configMgrObjects = new List<ConfigMgrObject>();
            HashSet<string> uniqueDeploymentIdSet = new HashSet<string>();

            // Reused for each deployment and cleared at the top of the loop, so devices are
            // de-duplicated within a deployment but not across deployments.
            Dictionary<uint, ConfigMgrObject> dictComputers = new Dictionary<uint, ConfigMgrObject>();
            List<Dictionary<string, object>> parameterList = new List<Dictionary<string, object>>();

            foreach (IDictionary<string, object> parameterDict in parameters.Parameters)
            {
                dictComputers.Clear();

                // The indexer throws if a row has no DeploymentID key. A null value becomes an
                // empty ID, and that row is skipped.
                deploymentId = parameterDict["DeploymentID"]?.ToString();
                if (string.IsNullOrEmpty(deploymentId))
                {
                    continue;
                }

                // A non-numeric FeatureType skips the row silently rather than aborting.
                if (!uint.TryParse(parameterDict["FeatureType"]?.ToString(), out uint featureType))
                {
                    continue;
                }
                // Counting distinct IDs decides whether the window shows one deployment or
                // "Multiple Deployments".
                if (!uniqueDeploymentIdSet.Contains(deploymentId))
                {
                    uniqueDeploymentIdSet.Add(deploymentId);
                }

                string query = "";
                // Feature types 2 and 7 build the same join. Any other type aborts the whole run
                // with a warning, discarding rows already collected.
                switch (featureType)
                {
                    case 2:
                        query = $@"SELECT DISTINCT SMS_R_System.*
                                   FROM SMS_R_System
                                   JOIN SMS_ClassicDeploymentAssetDetails ON SMS_R_System.ResourceID = SMS_ClassicDeploymentAssetDetails.DeviceID
                                   where SMS_ClassicDeploymentAssetDetails.DeploymentID = '{EscapeWql(deploymentId)}'";
                        break;
                    case 7:
                        query = $@"SELECT DISTINCT SMS_R_System.*
                                   FROM SMS_R_System
                                   JOIN SMS_ClassicDeploymentAssetDetails on SMS_R_System.ResourceID = SMS_ClassicDeploymentAssetDetails.DeviceID
                                   WHERE SMS_ClassicDeploymentAssetDetails.DeploymentID = '{EscapeWql(deploymentId)}'";
                        break;
                    default:
                        MessageBox.Show("Deployment type not supported.", "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        _serviceProvider.Logger.LogInformation($"MultipleRerunAdvertisement - Received unsupported deployment type {featureType}");
                        return;
                }

                _serviceProvider.Logger.LogDebug("MultipleRerunAdvertisement - Query: " + query);
                // Fills dictComputers with the devices targeted by this one deployment.
                GetDeviceResults(query, parameters.SiteServer, parameters.SiteCode, ref dictComputers);
                // A device targeted by two selected deployments is added once for each, so it
                // appears twice in the grid.
                configMgrObjects.AddRange(dictComputers.Values);

                // One entry per device–deployment pair; for example, 2 deployments with 3 devices
                // each give 6 entries.
                foreach (var computer in dictComputers.Values)
                {
                    parameterList.Add(new Dictionary<string, object>
                    {
                        { "ComputerName", computer.Name },
                        { "DeploymentID", deploymentId }
                    });
                }
            }

            #region - Handle null resultset -
            // Empty when every row was skipped or no deployment had any devices.
            if (!parameterList.Any())
            {
                MessageBox.Show("Unable to find devices for deployment(s) selected.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                _serviceProvider.Logger.LogError($"Unable to find any devices for {parameters.Parameters.Count} deployment(s)");
                return;
            }
            #endregion -

            #region UI
            // deploymentId still holds the last processed row's ID. With only one distinct ID that
            // is the ID shown. For example, rows A, A show "A", while rows A, B show a blank ID
            // and "Multiple Deployments".
            var displayDeploymentId = uniqueDeploymentIdSet.Count > 1 ? "" : deploymentId;
            // The name comes from the first input row, even if that row was skipped above.
            var displaySoftwareName = uniqueDeploymentIdSet.Count > 1 ? "Multiple Deployments" : parameters.Parameters.First()["SoftwareName"].ToString();
            var displayAdvertisementStatus = $"- {displaySoftwareName}";

            ITwoGridResultsDeviceView window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.ConfigMgrObjects = configMgrObjects;
            window.Title = $"Rerun Deployment {displayDeploymentId} {displayAdvertisementStatus}";
            window.TopLabel = $"Rerun Deployment {displayDeploymentId}";
            window.MiddleLabel = displaySoftwareName;
            window.SmsProvider = parameters.SiteServer;
            window.SiteCode = parameters.SiteCode;
            await window.Show();
            #endregion

            // Issued only after the awaited Show completes, passing every device–deployment entry
            // gathered above.
            window.RunAction("ConfigMgrClient", "RerunDeployment", parameterList);
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped. The reverse order would double the
        /// backslash just added to each quote. For example, O'Neil\x becomes O\'Neil\\x.
        /// </summary>
        private static string EscapeWql(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Adds the devices returned by the query to the given dictionary
        /// </summary>
        private void GetDeviceResults(string query, string smsProvider, string siteCode, ref Dictionary<uint, ConfigMgrObject> dictComputers)
        {
            // The scope path has the form \\server\root\sms\site_CODE, built from the provider and
            // site code passed in.
            ManagementScope managementScope = new ManagementScope($"\\\\{smsProvider}\\root\\sms\\site_{siteCode}");
            ObjectQuery objectQuery = new ObjectQuery(query);
            // The 20-minute timeout bounds how long the query may take.
            using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery)
            {
                Options =
                {
                    Timeout = TimeSpan.FromMinutes(20),
                }
            })
            using (ManagementObjectCollection results = managementObjectSearcher.Get())
            {
                foreach (ManagementBaseObject managementBaseObject in results)
                {
                    // Rows whose ResourceID is missing or not a uint are ignored. For a repeated
                    // resource ID, only the first row is kept.
                    if (managementBaseObject["ResourceID"] is uint resourceId && !dictComputers.ContainsKey(resourceId))
                    {
                        ConfigMgrObject configMgrObject = new ConfigMgrObject
                        {
                            ResourceID = resourceId,
                            Name = _deviceUtils.GetComputerFqdn(managementBaseObject),
                            IpAddress = _deviceUtils.GetComputerIp(managementBaseObject)
                        };
                        dictComputers.Add(resourceId, configMgrObject);
                    }
                }
            }
        }
    }
}
