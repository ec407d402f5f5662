using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.ConsoleExtension.Client
{
    /// <summary>
    /// Provides extension methods for the <see cref="IObvilixClient"/> interface to interact with ConfigMgr client actions.
    /// </summary>
    /// <remarks>
    /// This class includes methods for triggering various ConfigMgr client evaluation cycles,
    /// managing applications, and retrieving client information. All methods are asynchronous
    /// and return <see cref="Task"/> or <see cref="Task{TResult}"/> to support non-blocking operations.
    /// </remarks>
    public static class ConfigMgrClientPluginExtensions
    {
        /// <summary>
        /// Runs a client action with full update option on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the client action on.</param>
        /// <param name="guid">The unique identifier for the client action.</param>
        /// <param name="fullUpdate">Indicates whether to perform a full update. Defaults to <c>false</c>.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task RunClientAction(this IObvilixClient client, Device device, string guid, bool fullUpdate = false)
        {
            return client.RunActionNoResults("ConfigMgrClient", "RunClientAction", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "Guid", guid },
                    { "FullUpdate", fullUpdate }
                }
            });
        }

        /// <summary>
        /// Runs a client action with full update option on multiple devices.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="devices">The devices to run the client action on.</param>
        /// <param name="guid">The unique identifier for the client action.</param>
        /// <param name="fullUpdate">Indicates whether to perform a full update. Defaults to <c>false</c>.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task RunClientAction(this IObvilixClient client, IEnumerable<Device> devices, string guid, bool fullUpdate = false)
        {
            var deviceParameters = new List<Dictionary<string, object>>();

            foreach (var device in devices)
            {
                deviceParameters.Add(new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "Guid", guid },
                    { "FullUpdate", fullUpdate }
                });
            }

            return client.RunActionNoResults("ConfigMgrClient", "RunClientAction", deviceParameters, false);
        }

        /// <summary>
        /// Runs the application deployment evaluation cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the evaluation cycle on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task ApplicationDeploymentEvaluationCycle(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "ApplicationDeploymentEvaluationCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Runs the application deployment evaluation cycle on multiple devices.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="devices">The devices to run the evaluation cycle on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task ApplicationDeploymentEvaluationCycle(this IObvilixClient client, IEnumerable<Device> devices)
        {
            var deviceParameters = new List<Dictionary<string, object>>();

            foreach (var device in devices)
            {
                deviceParameters.Add(new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                });
            }

            return client.RunActionNoResults("ConfigMgrClient", "ApplicationDeploymentEvaluationCycle", deviceParameters, false);
        }

        /// <summary>
        /// Runs the discovery data collection cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the discovery data collection cycle on.</param>
        /// <param name="fullUpdate">Indicates whether to perform a full update. Defaults to <c>false</c>.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task DiscoveryDataCollectionCycle(this IObvilixClient client, Device device, bool fullUpdate = false)
        {
            return client.RunActionNoResults("ConfigMgrClient", "DiscoveryDataCollectionCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "FullUpdate", fullUpdate }
                }
            });
        }

        /// <summary>
        /// Runs the file collection cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the file collection cycle on.</param>
        /// <param name="fullUpdate">Indicates whether to perform a full update. Defaults to <c>false</c>.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task FileCollectionCycle(this IObvilixClient client, Device device, bool fullUpdate = false)
        {
            return client.RunActionNoResults("ConfigMgrClient", "FileCollectionCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "FullUpdate", fullUpdate }
                }
            });
        }

        /// <summary>
        /// Runs the hardware inventory cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the hardware inventory cycle on.</param>
        /// <param name="fullUpdate">Indicates whether to perform a full update. Defaults to <c>false</c>.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task HardwareInventoryCycle(this IObvilixClient client, Device device, bool fullUpdate = false)
        {
            return client.RunActionNoResults("ConfigMgrClient", "HardwareInventoryCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "FullUpdate", fullUpdate }
                }
            });
        }

        /// <summary>
        /// Runs the machine policy retrieval and evaluation cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the machine policy retrieval and evaluation cycle on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task MachinePolicyRetrievalandEvaluationCycle(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "MachinePolicyRetrievalandEvaluationCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Sends unsent state messages on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to send unsent state messages on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task SendUnsentStateMessages(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "SendUnsentStateMessages", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Runs the software inventory cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the software inventory cycle on.</param>
        /// <param name="fullUpdate">Indicates whether to perform a full update. Defaults to <c>false</c>.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task SoftwareInventoryCycle(this IObvilixClient client, Device device, bool fullUpdate = false)
        {
            return client.RunActionNoResults("ConfigMgrClient", "SoftwareInventoryCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "FullUpdate", fullUpdate }
                }
            });
        }

        /// <summary>
        /// Runs the software metering usage report cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the software metering usage report cycle on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task SoftwareMeteringUsageReportCycle(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "SoftwareMeteringUsageReportCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Runs the software updates deployment evaluation cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the software updates deployment evaluation cycle on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task SoftwareUpdatesDeploymentEvaluationCycle(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "SoftwareUpdatesDeploymentEvaluationCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Runs a software updates scan cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the software updates scan cycle on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task SoftwareUpdatesScanCycle(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "SoftwareUpdatesScanCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Runs the state message cache cleanup on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the state message cache cleanup on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task StateMessageCacheCleanup(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "StateMessageCacheCleanup", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Runs the Windows Installer source list update cycle on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the Windows Installer source list update cycle on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task WindowsInstallerSourceListUpdateCycle(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "WindowsInstallerSourceListUpdateCycle", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Changes the cache size of the ConfigMgr client on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to change the cache size on.</param>
        /// <param name="cacheSize">The new cache size to set.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task<ChangeCacheSizeResult> ChangeCacheSize(this IObvilixClient client, Device device, uint cacheSize)
        {
            return client.RunActionWithSingleResult<ChangeCacheSizeResult>("ConfigMgrClient", "ChangeCacheSize", new Dictionary<string, object>
            {
                { "ComputerName", device.ComputerName },
                { "IPAddress", device.IPAddress },
                { "CacheSize", cacheSize }
            });
        }

        /// <summary>
        /// Clears the cache of the ConfigMgr client on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to clear the cache on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task ClearCache(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "ClearCache", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Installs an application on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to install the application on.</param>
        /// <param name="application">The application to install.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task InstallApplication(this IObvilixClient client, Device device, string application)
        {
            return client.RunActionNoResults("ConfigMgrClient", "InstallApplication", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "Application", application }
                }
            });
        }

        /// <summary>
        /// Uninstalls an application on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to uninstall the application on.</param>
        /// <param name="application">The application to uninstall.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task UninstallApplication(this IObvilixClient client, Device device, string application)
        {
            return client.RunActionNoResults("ConfigMgrClient", "UninstallApplication", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "Application", application }
                }
            });
        }

        /// <summary>
        /// Restarts the SMS Agent Host on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to restart the SMS Agent Host on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task RestartSMSAgentHost(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "RestartSMSAgentHost", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Runs the ConfigMgr client evaluation (CcmEval) on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to run the ConfigMgr client evaluation on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task RunCcmEval(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "RunCcmEval", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Uninstalls the ConfigMgr client on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to uninstall the ConfigMgr client on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task UninstallConfigMgrClient(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "UninstallConfigMgrClient", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Repairs the ConfigMgr client on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to repair the ConfigMgr client on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task RepairConfigMgrClient(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "RepairConfigMgrClient", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Gets general client information from the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get client information from.</param>
        /// <returns>A task representing the asynchronous operation, containing the general client information.</returns>
        public static Task<ClientInformationGeneral> GetGeneralClientInformation(this IObvilixClient client, Device device)
        {
            return client.RunActionWithSingleResult<ClientInformationGeneral>("ConfigMgrClient", "GeneralClientInformation", new Dictionary<string, object>
            {
                { "ComputerName", device.ComputerName },
                { "IPAddress", device.IPAddress }
            });
        }

        /// <summary>
        /// Gets the list of installed ConfigMgr client components on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get installed components from.</param>
        /// <returns>A task representing the asynchronous operation, containing the list of installed components.</returns>
        public static Task<IEnumerable<ConfigMgrClientComponent>> GetClientInstalledComponents(this IObvilixClient client, Device device)
        {
            return client.RunActionWithMultipleResults<ConfigMgrClientComponent>("ConfigMgrClient", "ClientInstalledComponents", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Gets general cache information for the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get cache information from.</param>
        /// <returns>A task representing the asynchronous operation, containing the general cache information.</returns>
        public static Task<IEnumerable<GeneralCacheInformation>> GetClientCacheGeneralInformation(this IObvilixClient client, Device device)
        {
            return client.RunActionWithMultipleResults<GeneralCacheInformation>("ConfigMgrClient", "ClientCacheGeneralInformation", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Gets cache content information for the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get cache content information from.</param>
        /// <returns>A task representing the asynchronous operation, containing the cache content information.</returns>
        public static Task<IEnumerable<CacheContentItem>> GetClientCacheInformation(this IObvilixClient client, Device device)
        {
            return client.RunActionWithMultipleResults<CacheContentItem>("ConfigMgrClient", "ClientCacheInformation", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Gets the list of deployed applications on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get deployed applications from.</param>
        /// <returns>A task representing the asynchronous operation, containing the list of deployed applications.</returns>
        public static Task<IEnumerable<ConfigMgrApplication>> GetDeployedApplications(this IObvilixClient client, Device device)
        {
            return client.RunActionWithMultipleResults<ConfigMgrApplication>("ConfigMgrClient", "DeployedApplications", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Gets the client execution history for the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get execution history from.</param>
        /// <returns>A task representing the asynchronous operation, containing the client execution history.</returns>
        public static Task<IEnumerable<DeploymentExecutionResult>> GetClientExecutionHistory(this IObvilixClient client, Device device)
        {
            return client.RunActionWithMultipleResults<DeploymentExecutionResult>("ConfigMgrClient", "ClientExecutionHistory", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Gets boundary groups from the specified SMS provider and site.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="smsProvider">The SMS provider server name.</param>
        /// <param name="siteCode">The site code.</param>
        /// <param name="boundaryIds">The list of boundary IDs to query.</param>
        /// <returns>A task representing the asynchronous operation, containing the boundary groups.</returns>
        public static Task<IEnumerable<ConfigMgrBoundaryGroup>> GetBoundaryGroups(this IObvilixClient client, string smsProvider, string siteCode, IEnumerable<string> boundaryIds)
        {
            return client.RunActionWithMultipleResults<ConfigMgrBoundaryGroup>("ConfigMgrClient", "BoundaryGroups", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "SmsProvider", smsProvider },
                    { "SiteCode", siteCode },
                    { "BoundaryIDs", boundaryIds }
                }
            });
        }

        /// <summary>
        /// Gets boundaries from the specified device using SMS provider information.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to query boundaries from.</param>
        /// <param name="smsProvider">The SMS provider server name.</param>
        /// <param name="siteCode">The site code.</param>
        /// <param name="resourceId">The resource ID to query boundaries for.</param>
        /// <returns>A task representing the asynchronous operation, containing the boundaries.</returns>
        public static Task<IEnumerable<ConfigMgrBoundary>> GetBoundaries(this IObvilixClient client, Device device, string smsProvider, string siteCode, string resourceId)
        {
            return client.RunActionWithMultipleResults<ConfigMgrBoundary>("ConfigMgrClient", "Boundaries", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "SmsProvider", smsProvider },
                    { "SiteCode", siteCode },
                    { "ResourceID", resourceId }
                }
            });
        }

        /// <summary>
        /// Removes items from the cache of the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to remove items from cache.</param>
        /// <param name="contentIds">The IDs of the content items to remove from the cache.</param>
        /// <param name="successAction">The action to perform when an item has been successfully deleted.</param>
        /// <param name="errorAction">The action to perform when an issue occurred when trying to delete an item.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task<IEnumerable<CacheContentItem>> RemoveItemsFromCache(this IObvilixClient client, Device device, IEnumerable<string> contentIds, Action<ObvilixSuccessResult<CacheContentItem>> successAction = null, Action<ObvilixFailureResult> errorAction = null)
        {
            return client.RunActionWithMultipleResults<CacheContentItem>("ConfigMgrClient", "RemoveItemsFromCache", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "ContentIDs", contentIds }
                }
            }, successAction, errorAction);
        }

        /// <summary>
        /// Gets deployments for the specified computer.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get deployments for.</param>
        /// <returns>A task representing the asynchronous operation, containing the deployments.</returns>
        public static Task<IEnumerable<Deployment>> GetDeploymentsForComputer(this IObvilixClient client, Device device)
        {
            return client.RunActionWithMultipleResults<Deployment>("ConfigMgrClient", "Deployments", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Gets task sequence information for the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get task sequence information for.</param>
        /// <returns>A task representing the asynchronous operation, containing the task sequences.</returns>
        public static Task<IEnumerable<TaskSequence>> DeviceTaskSequenceInformation(this IObvilixClient client, Device device)
        {
            return client.RunActionWithMultipleResults<TaskSequence>("ConfigMgrClient", "TaskSequenceInformation", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Gets package information for the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get package information for.</param>
        /// <returns>A task representing the asynchronous operation, containing the packages.</returns>
        public static Task<IEnumerable<Package>> DevicePackageInformation(this IObvilixClient client, Device device)
        {
            return client.RunActionWithMultipleResults<Package>("ConfigMgrClient", "PackageInformation", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Reruns a deployment for the specified computer.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to rerun the deployment on.</param>
        /// <param name="deploymentId">The deployment ID to rerun.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task RerunDeploymentForComputer(this IObvilixClient client, Device device, string deploymentId)
        {
            return client.RunActionNoResults("ConfigMgrClient", "RerunDeployment", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "DeploymentID", deploymentId }
                }
            });
        }

        /// <summary>
        /// Cancels client activities on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to cancel client activities on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task CancelClientActivities(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "StopClientActivities", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Installs all software updates on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to install software updates on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task InstallSoftwareUpdates(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "InstallSoftwareUpdates", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Installs specific software updates by IDs on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to install software updates on.</param>
        /// <param name="softwareUpdateIds">The IDs of the software updates to install.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task InstallSoftwareUpdatesById(this IObvilixClient client, Device device, IEnumerable<string> softwareUpdateIds)
        {
            return client.RunActionNoResults("ConfigMgrClient", "InstallSoftwareUpdatesByID", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress },
                    { "SoftwareUpdateIDs", softwareUpdateIds }
                }
            });
        }

        /// <summary>
        /// Gets missing software updates for the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to get missing software updates for.</param>
        /// <returns>A task representing the asynchronous operation, containing the missing software updates.</returns>
        public static Task<IEnumerable<CCM_SoftwareUpdate>> GetMissingSoftwareUpdates(this IObvilixClient client, Device device)
        {
            return client.RunActionWithMultipleResults<CCM_SoftwareUpdate>("ConfigMgrClient", "MissingSoftwareUpdates", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }

        /// <summary>
        /// Refreshes updates compliance state on the specified device.
        /// </summary>
        /// <param name="client">The Obvilix client instance to execute the action.</param>
        /// <param name="device">The device to refresh updates compliance state on.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static Task RefreshUpdatesComplianceState(this IObvilixClient client, Device device)
        {
            return client.RunActionNoResults("ConfigMgrClient", "RefreshUpdatesComplianceState", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "ComputerName", device.ComputerName },
                    { "IPAddress", device.IPAddress }
                }
            });
        }
    }
}
