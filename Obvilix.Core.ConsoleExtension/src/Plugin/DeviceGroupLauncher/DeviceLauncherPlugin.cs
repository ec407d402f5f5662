/*
 * Launches an external tool from Configuration Manager console actions: Execute parses tool ID,
 * menu type and tool metadata from the action's serialized description, checks license and
 * per-tool permission, gathers the targeted devices into InputParameters and hands them to the
 * plugin executor. The menu type picks one of four gatherers: client-health buckets and malware
 * threats resolve members through CollectionManager, selected devices are looked up by ResourceID
 * in WMI, and selected collections are expanded through SMS_FullCollectionMembership, paging by
 * ResourceID when counts are large. The device and collection gatherers share one progress view
 * model and show a cancellable progress window that is created and closed on the UI dispatcher; a
 * cancel makes them return false so nothing is launched. A second Execute overload takes already
 * built parameters and repeats only the metadata, license and permission steps. UserHasPermission
 * answers from the tool permission cache once it is loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Management.Automation;
using System.Threading.Tasks;
using System.Windows.Documents;
using System.Windows.Forms;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using ActionDescription = Microsoft.ConfigurationManagement.AdminConsole.Schema.ActionDescription;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification;
using Obvilix.Core.ConsoleExtension.XML;
using MelvoTro.root.sms.site;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.DeviceGroupLauncher
{
    /// <summary>
    /// The two Execute overloads and the two UserHasPermission overloads serve IPlugin and
    /// IConsoleAction; all collaborators arrive through the constructor and are held for the
    /// object's lifetime.
    /// </summary>
    internal class DeviceLauncherPlugin : IPlugin, IConsoleAction
    {
        /// <summary>
        /// Turns a device record into its FQDN and IP address; it is called with SMS_R_System
        /// objects from CollectionManager and with raw ManagementObject rows from WQL queries.
        /// </summary>
        private readonly IDeviceUtilities _deviceUtilities;
        /// <summary>
        /// A found license is what switches on the per-tool permission checks in both Execute
        /// overloads.
        /// </summary>
        private readonly ILicenseCache _licenseCache;
        /// <summary>
        /// Supplies the logger, message box service, UI dispatcher, settings and the executor that
        /// finally starts the tool.
        /// </summary>
        private readonly IPluginServiceProvider<DeviceLauncherPlugin> _pluginServiceProvider;
        /// <summary>
        /// One view model instance is shared by both progress-window gatherers; each resets title,
        /// text, range, value and button settings before opening its window so values from an
        /// earlier run don't carry over.
        /// </summary>
        private readonly IProgressNotificationViewModel _progressNotificationViewModel;
        /// <summary>
        /// Answers per-tool permission synchronously once loaded, and asynchronously for the
        /// Execute overloads.
        /// </summary>
        private readonly IToolPermissionCache _toolPermissionCache;

        public DeviceLauncherPlugin(IDeviceUtilities deviceUtilities, ILicenseCache licenseCache,
            IPluginServiceProvider<DeviceLauncherPlugin> pluginServiceProvider,
            IProgressNotificationViewModel progressNotificationViewModel, IToolPermissionCache toolPermissionCache)
        {
            _deviceUtilities = deviceUtilities;
            _licenseCache = licenseCache;
            _pluginServiceProvider = pluginServiceProvider;
            _progressNotificationViewModel = progressNotificationViewModel;
            _toolPermissionCache = toolPermissionCache;
        }

        public string DisplayName => "Device Group Launcher";

        /// <summary>
        ///     Identification
        /// </summary>
        public static string PluginId => "77023800-5f7c-4ac1-82b7-a44a992ff81f";

        /// <summary>
        /// Entry for a console action. Being async void, callers can't await it or observe its
        /// failures, so every step sits inside the try and any exception ends as a log entry plus a
        /// message box. Validation failures return after logging only; a permission denial is the
        /// one early exit shown to the user.
        /// </summary>
        public async void Execute(object sender, ScopeNode scopeNode, ActionDescription action, IResultObject resultObject,
            PropertyDataUpdated dataUpdatedDelegate, Status status)
        {
            try
            {
                _pluginServiceProvider.Logger.BeginScope(nameof(Execute));
                _pluginServiceProvider.Logger.LogDebug("Start");

                // With no selected items there is nothing to launch against, and the action's name
                // is logged at debug level only.
                if (resultObject == null)
                {
                    _pluginServiceProvider.Logger.LogDebug("Result object was null for {ToolName} tool.",
                        action.DisplayName);
                    return;
                }

                // Tool ID, menu type and tool metadata travel as serialized metadata in the
                // action's DisplayDescription; if that text can't be parsed the action stops here.
                if (!ConsoleMetadata.TryDeserialize(out ConsoleMetadata metadata, action.DisplayDescription))
                {
                    _pluginServiceProvider.Logger.LogError(
                        "Failed to deserialize console metadata for {ToolName}: {ToolMetadata}",
                        action.DisplayName, action.DisplayDescription);
                    return;
                }

                if (!metadata.ToolId.HasValue)
                {
                    _pluginServiceProvider.Logger.LogError(
                        "The console metadata for {ToolName} does not include the ID of the tool to launch.",
                        action.DisplayName);
                    return;
                }

                // MenuType selects the gatherer in the switch below, so a missing value stops the
                // action before any data is gathered.
                if (!metadata.MenuType.HasValue)
                {
                    _pluginServiceProvider.Logger.LogError(
                        "The console metadata for {ToolName} does not include the menu type of the tool to launch.",
                        action.DisplayName);
                    return;
                }

                // The permission check runs only when a license is found; without one the nested
                // if is skipped and the action continues straight to parameter gathering.
                if (await _licenseCache.FindLicenseAsync())
                    if (!await _toolPermissionCache.HasPermissionAsync(metadata.ToolId.Value))
                    {
                        _pluginServiceProvider.MessageBoxService.Show(
                            "Insufficient Permission to run " + action.DisplayName, "Error");
                        return;
                    }

                // SiteCode and SiteServer come from the console connection and later form the WMI
                // scope used by the gatherers; the as-casts yield null when the stored value is
                // not a string. PluginMetadata here holds only the inner ToolMetadata, not the
                // full console metadata.
                var parameters = new InputParameters
                {
                    ActionDisplayName = action.DisplayName,
                    PluginGuid = metadata.ToolId,
                    PluginMetadata = metadata.ToolMetadata,
                    SiteCode = resultObject.ConnectionManager.NamedValueDictionary["ConnectedSiteCode"]
                        as string,
                    SiteServer = resultObject.ConnectionManager.NamedValueDictionary["ProviderMachineName"]
                        as string
                };

                // A MenuType with no matching case adds no devices and the tool still starts. The
                // device and collection gatherers return false on cancel or when the progress
                // window can't be created, which ends the action without a message.
                switch (metadata.MenuType.Value)
                {
                    case MenuType.ClientHealth:
                        await PopulateClientHealthGroupParameters(parameters, resultObject);
                        break;
                    case MenuType.Device:
                        if (!await PopulateDeviceParameters(parameters, resultObject))
                            return;
                        break;
                    case MenuType.DeviceCollection:
                        if (!await PopulateDeviceCollectionParameters(parameters, resultObject))
                            return;
                        break;
                    case MenuType.MalwareDetected:
                        await PopulateMalwareDetectedGroupParameters(parameters, resultObject);
                        break;
                }

                _pluginServiceProvider.Logger.LogDebug("Starting process");
                // Each entry in parameters.Parameters describes one device as a dictionary of
                // ComputerName, ResourceID and, for most sources, IPAddress.
                await _pluginServiceProvider.PluginExecutor.Start(metadata.ToolId.Value, parameters);
            }
            catch (Exception e)
            {
                // The exception's own message is shown to the user; this also covers failures
                // thrown from the gatherers, which reach here after their finally blocks have
                // closed the progress window.
                _pluginServiceProvider.Logger.LogError(e, "Failed to execute: ");
                _pluginServiceProvider.MessageBoxService.Show(e.Message, "Error");
            }

            // Logged after a normal run and after a caught exception, but not after the early
            // returns inside the try.
            _pluginServiceProvider.Logger.LogDebug("End");
        }

        /// <summary>
        /// Each selected item names a bucket and a collection; CollectionManager resolves the
        /// devices in that bucket, and each device is added once across all selected items, keyed
        /// by ResourceId. Records without a ResourceId are skipped.
        /// </summary>
        private async Task PopulateClientHealthGroupParameters(InputParameters parameters, IResultObject resultObject)
        {
            _pluginServiceProvider.Logger.LogDebug("Gathering data for selected items");

            // Tracks IDs already added so a device appearing in two selected items yields one
            // entry; selecting the Active and Pass buckets that both hold device 16777220 gives a
            // single dictionary for it.
            var memberResourceIds = new HashSet<uint>();
            foreach (IResultObject resultItem in resultObject)
            {
                var bucket = resultItem["Bucket"].ObjectValue.ToString();
                _pluginServiceProvider.Logger.LogDebug("Bucket: " + bucket);
                var collectionID = resultItem["CollectionID"].ObjectValue.ToString();
                _pluginServiceProvider.Logger.LogDebug("CollectionID: " + collectionID);

                foreach (SMS_R_System deviceRecord in CollectionManager.GetCollectionMembers(bucket, collectionID,
                    parameters.SiteCode, parameters.SiteServer))
                {
                    if (deviceRecord.ResourceId != null)
                    {
                        if (!memberResourceIds.Contains(deviceRecord.ResourceId.Value))
                        {
                            parameters.Parameters.Add(new Dictionary<string, object>
                            {
                                {"ComputerName", _deviceUtilities.GetComputerFqdn(deviceRecord)},
                                {"IPAddress", _deviceUtilities.GetComputerIp(deviceRecord)},
                                {"ResourceID", deviceRecord.ResourceId}
                            });
                            memberResourceIds.Add(deviceRecord.ResourceId.Value);
                        }
                    }
                }

                // Description is overwritten on every pass, so with one selected item it carries
                // that item's friendly title, and with several it is replaced just below.
                parameters.Description = BucketToFriendlyString(bucket, resultItem["CollectionName"].ObjectValue.ToString());
            }

            // Any selection of more than one item, even two buckets of the same collection, is
            // labelled Multiple Collections.
            if (resultObject.Count > 1) parameters.Description = "Multiple Collections";

            _pluginServiceProvider.Logger.LogDebug("Starting process");
        }

        /// <summary>
        /// Turns a dashboard bucket key into a title. Client-check buckets end with "from" plus the
        /// collection name, while Endpoint Protection, remediation, operational and definition
        /// buckets put the collection name first followed by a colon; ChFail with collection
        /// Servers gives "Clients that failed client check from Servers", and DefinitionOld gives
        /// "Servers: Older than 7 days".
        /// </summary>
        private static string BucketToFriendlyString(string bucket, string collectionName)
        {
            string bucketTitle;
            // The switch compares strings exactly and case-sensitively, so a key differing only in
            // letter case, such as chactive, reaches the default case.
            switch (bucket)
            {
                case "ChActive": //Active clients  
                    bucketTitle = "Active clients from " + collectionName;
                    break;
                case "ChInactive": //Inactive clients  
                    bucketTitle = "Inactive clients from " + collectionName;
                    break;
                case "ChUnmanaged": //Devices without Configuration Manager client installed  
                    bucketTitle = "Devices without Configuration Manager client installed from " + collectionName;
                    break;
                case "ChPass": //Clients that passed client check  
                    bucketTitle = "Clients that passed client check from " + collectionName;
                    break;
                case "ChFail": //Clients that failed client check  
                    bucketTitle = "Clients that failed client check from " + collectionName;
                    break;
                case "ChUnknown": //Clients without results  
                    bucketTitle = "Clients without results from " + collectionName;
                    break;
                case "ChActivePassOrActiveUnknown":
                    bucketTitle = "Active clients that passed client check or no results from " + collectionName;
                    break;
                // These two keys are GUID-style strings rather than words; they match only when
                // written exactly as here, including the letter case of each character.
                case "14E6774A-1795-4E09-B17D-B6F36A124205":
                    bucketTitle = "Clients that failed client check WMI Repository R/W from " + collectionName;
                    break;
                case "33F46523-5B82-417d-A363-A644E80CAD76":
                    bucketTitle = "Clients that failed client check CcmEval task from " + collectionName;
                    break;
                case "ChInactiveFail":
                    bucketTitle = "Inactive clients that failed client check from " + collectionName;
                    break;
                case "ChActiveFail":
                    bucketTitle = "Active clients that failed client check from " + collectionName;
                    break;
                case "ChInactivePassOrInactiveUnknown":
                    bucketTitle = "Inactive clients that passed client check or no results from " + collectionName;
                    break;        
                case "OverallProtected": //Active clients protected with Endpoint Protection
                    bucketTitle = collectionName + ": Active clients protected with Endpoint Protection";
                    break;
                case "OverallAtRisk": //Active clients at risk  
                    bucketTitle = collectionName + ": Active clients at risk";
                    break;
                case "OverallNotYetInstalled": //Endpoint Protection agent not yet installed 
                    bucketTitle = collectionName + ": Endpoint Protection agent not yet installed";
                    break;
                case "OverallNotSupported": //Endpoint Protection agent not supported on platform  
                    bucketTitle = collectionName + ": Endpoint Protection agent not supported on platform";
                    break;
                case "OverallInactive": //Configuration Manager client inactive  
                    bucketTitle = collectionName + ": Configuration Manager client inactive";
                    break;
                case "OverallNotClient": //Configuration Manager client not installed  
                    bucketTitle = collectionName + ": Configuration Manager client not installed";
                    break;
                case "RemediationFailed": //Remediation failed
                    bucketTitle = collectionName + ": Remediation failed";
                    break;
                case "RemediationRequireFullScan": //Full scan required
                    bucketTitle = collectionName + ": Full scan required";
                    break;
                case "RemediationRequireRestart": //Restart required
                    bucketTitle = collectionName + ": Restart required";
                    break;
                case "RemediationOfflineScan": //Offline scan required
                    bucketTitle = collectionName + ": Offline scan required";
                    break;
                case "RemediationClientSettings": //Client settings modified by malware
                    bucketTitle = collectionName + ": Client settings modified by malware";
                    break;
                case "RemediationCleanedIn24Hours": //Malware remediated in the last 24 hours
                    bucketTitle = collectionName + ": Malware remediated in the last 24 hours";
                    break;
                case "OperationalIssueInstallFailed": //Endpoint Protection client installation failed  
                    bucketTitle = collectionName + ": Endpoint Protection client installation failed";
                    break;
                case "OperationalIssuePolicyApplicationFailed": //Antimalware policy application failed  
                    bucketTitle = collectionName + ": Antimalware policy application failed";
                    break;
                case "OperationalIssueInstallReboot": //Restart required to complete Endpoint Protection client install  
                    bucketTitle = collectionName + ": Restart required to complete Endpoint Protection client install";
                    break;
                case "OperationalIssueUnhealthy": //Endpoint Protection clients failing ConfigMgr client check  
                    bucketTitle = collectionName + ": Endpoint Protection clients failing ConfigMgr client check";
                    break;
                case "DefinitionCurrent": //Current  
                    bucketTitle = collectionName + ": Current";
                    break;
                case "Definition3Days": //Up to 3 days old  
                    bucketTitle = collectionName + ": Up to 3 days old";
                    break;
                case "Definition7Days": //From 3 through 7 days old  
                    bucketTitle = collectionName + ": From 3 through 7 days old";
                    break;
                case "DefinitionOld": //Older than 7 days  
                    bucketTitle = collectionName + ": Older than 7 days";
                    break;
                case "DefinitionNone": //No definitions found on the client
                    bucketTitle = collectionName + ": No definitions found on the client";
                    break;
                // An unknown or null bucket returns the bare collection name, so building the
                // description never fails at this step.
                default:
                    bucketTitle = collectionName;
                    break;
            }

            return bucketTitle;
        }

        /// <summary>
        /// Resolves the selected devices by ResourceID through WMI: it shows a progress window,
        /// splits the IDs into OR-chained WHERE clauses of at most 500 terms, queries
        /// SMS_CombinedDeviceResources and then SMS_R_System for each chunk, and appends every
        /// returned record to parameters.Parameters. Declared async but with no await, it runs to
        /// completion on the caller's thread. Returns false if the window can't be created or the
        /// user closed it.
        /// </summary>
        private async Task<bool> PopulateDeviceParameters(InputParameters parameters, IResultObject resultObject)
        {
            ProgressNotificationWindow progressViewWindow = null;
            try
            {
                // size is the number of ResourceID terms per query; with 1,200 selected devices
                // the loop below produces three clauses of 500, 500 and 200 terms.
                int size = 500;
                int count = 0;
                int totalDevices = 0;
                // Captured by the Closing handler's closure, so the UI thread sets it and this
                // method reads it.
                var cancel = false;

                _pluginServiceProvider.Logger.BeginScope(nameof(PopulateDeviceParameters));
                _pluginServiceProvider.Logger.LogDebug("Start");

                // The window is created through the UI dispatcher because a WPF window belongs to
                // the thread that creates it and must be shown, changed and closed on that thread;
                // the later Invoke calls follow the same rule.
                _pluginServiceProvider.UiDispatcher.Invoke(delegate
                {
                    progressViewWindow = new ProgressNotificationWindow();
                });

                // Stays null only if the dispatcher delegate did not assign it; the method then
                // reports failure instead of touching a missing window.
                if (progressViewWindow == null)
                {
                    _pluginServiceProvider.Logger.LogError("Failed to instantiate the {ProgressNotificationWindow}", nameof(ProgressNotificationWindow));
                    return false;
                }

                _progressNotificationViewModel.Title = "Gathering Data - " + parameters.ActionDisplayName;
                _progressNotificationViewModel.ProgressText = "Gathering Device Information";
                // Maximum is the count of selected items, but this method never advances
                // ProgressValue, so the bar stays at its minimum while the queries run.
                _progressNotificationViewModel.Maximum = resultObject.Count;
                _progressNotificationViewModel.Minimum = 0;
                _progressNotificationViewModel.ProgressValue = 0;
                _progressNotificationViewModel.InProgress = true;
                _progressNotificationViewModel.ButtonText = "Cancel";
                _progressNotificationViewModel.ShowButton = true;
                // Both this Cancel button and closing the window any other way raise Closing,
                // whose handler sets cancel.
                _progressNotificationViewModel.ButtonCommand = new Command(() => { progressViewWindow.Close(); });

                _pluginServiceProvider.UiDispatcher.Invoke(delegate
                {
                    progressViewWindow.Closing += delegate (object s, CancelEventArgs e)
                    {
                        cancel = true;
                    };
                    progressViewWindow.DataContext = _progressNotificationViewModel;
                    progressViewWindow.Show();
                });

                _pluginServiceProvider.Logger.LogDebug("Gathering data for selected items");
                var resourceIds = new List<string>();
                // ResourceID values are read as text so they can be spliced directly into the WQL
                // string.
                foreach (IResultObject resultItem in resultObject)
                {
                    resourceIds.Add(resultItem["ResourceID"].ObjectValue.ToString());
                    totalDevices++;
                }

                var lstWhereClause = new List<string>();
                var whereClause = "";
                // Each ID is appended as " OR ResourceID='…'" with backslashes doubled before
                // quotes are escaped; the reverse order would double the backslash that escapes a
                // quote, so O'B becomes O\'B. IDs 16777220 and 16777221 give " OR
                // ResourceID='16777220' OR ResourceID='16777221'", and every 500th ID closes a
                // chunk.
                foreach (var resourceId in resourceIds)
                {
                    whereClause = whereClause + " OR ResourceID='" +
                                  resourceId.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
                    count++;
                    if (count % size == 0)
                    {
                        // Drops everything up to and including the first " OR ", which removes
                        // just the leading separator; the example above becomes
                        // ResourceID='16777220' OR ResourceID='16777221'.
                        whereClause = whereClause.Substring(whereClause.IndexOf(" OR ") + " OR ".Length);
                        lstWhereClause.Add(whereClause);
                        whereClause = "";
                    }
                }

                // Adds the last partial chunk; when the ID count is an exact multiple of 500
                // whereClause was just reset to empty, so no empty clause is added. With no
                // selected items the list stays empty and no query runs.
                if (!string.IsNullOrEmpty(whereClause))
                {
                    whereClause = whereClause.Substring(whereClause.IndexOf(" OR ") + " OR ".Length);
                    lstWhereClause.Add(whereClause);
                }

                // For SiteServer cm01 and SiteCode ABC this builds \\cm01\root\sms\site_ABC; the
                // same scope serves every chunk in both passes.
                var mgmtScope = new ManagementScope("\\\\" + parameters.SiteServer + "\\root\\sms\\site_" +
                                                    parameters.SiteCode);
                // First pass: each chunk is matched against SMS_CombinedDeviceResources restricted
                // to ResourceType '2'. Any exception in a chunk is caught and logged at debug
                // level, so this pass can fail without stopping the method; its entries carry
                // ComputerName and ResourceID but no IPAddress.
                foreach (var partWhereClause in lstWhereClause)
                {
                    _pluginServiceProvider.Logger.LogDebug("Query = " + partWhereClause);
                    var platformDeviceQuery = new WqlObjectQuery(
                        "Select Distinct * From SMS_CombinedDeviceResources where (" + partWhereClause +
                        ") AND ResourceType='2'");
                    // The searcher and its result collection are disposed at the end of each chunk
                    // by the using statements.
                    using (var ds = new ManagementObjectSearcher(mgmtScope, platformDeviceQuery))
                    try
                    {
                        using (var deviceRecords = ds.Get())
                        foreach (ManagementObject deviceRecord in deviceRecords)
                        {
                            _pluginServiceProvider.Logger.LogDebug("Name = " + deviceRecord["Name"]);
                            parameters.Parameters.Add(new Dictionary<string, object>
                            {
                                {"ComputerName", _deviceUtilities.GetComputerFqdn(deviceRecord)},
                                {"ResourceID", deviceRecord["ResourceID"]}
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        _pluginServiceProvider.Logger.LogDebug(
                            "Did not find any unknown records, looking for SMS_R_System records", ex);
                    }
                }

                // Second pass over the same chunks against SMS_R_System, whose entries also carry
                // IPAddress. Exceptions here are not caught locally; they surface in Execute's
                // catch after the finally block closes the window. Entries from both passes land
                // in one list in the order returned.
                foreach (var partWhereClause in lstWhereClause)
                {
                    var deviceQuery = new WqlObjectQuery("Select Distinct * From SMS_R_System where " +
                                                         partWhereClause);
                    using (var mos = new ManagementObjectSearcher(mgmtScope, deviceQuery))
                    using (var deviceRecords = mos.Get())
                    foreach (ManagementObject deviceRecord in deviceRecords)
                    {
                        _pluginServiceProvider.Logger.LogDebug("Name = " + deviceRecord["Name"]);
                        parameters.Parameters.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", _deviceUtilities.GetComputerFqdn(deviceRecord)},
                            {"IPAddress", _deviceUtilities.GetComputerIp(deviceRecord)},
                            {"ResourceID", deviceRecord["ResourceID"]}
                        });
                    }
                }

                // cancel is read only after both passes, so a close doesn't stop the queries; it
                // makes the method return false and Execute skips the launch.
                if (cancel) return false;

                return true;
            }
            finally
            {
                // Closing the window here raises Closing again and sets cancel, which no longer
                // matters because the return value was fixed before finally runs.
                if (progressViewWindow != null)
                    _pluginServiceProvider.UiDispatcher.Invoke(delegate
                    {
                        progressViewWindow.Close();
                    });
            }
        }

        /// <summary>
        /// Expands the selected collections into member devices. It builds one OR clause over the
        /// selected CollectionIDs, reads the lowest ResourceID in SMS_R_System and the member
        /// counts of SMS00001 and of the selected collections, then fetches small totals with a
        /// single join query and large ones in ResourceID windows of 25,000. Declared async but
        /// with no await, it runs synchronously; it returns false if the window can't be created or
        /// a cancel is seen.
        /// </summary>
        private async Task<bool> PopulateDeviceCollectionParameters(InputParameters parameters, IResultObject resultObject)
        {
            _pluginServiceProvider.Logger.LogDebug("Gathering data for selected items");

            var collectionIds = new List<string>();
            foreach (IResultObject resultItem in resultObject)
            {
                collectionIds.Add(resultItem["CollectionID"].ObjectValue.ToString());
                // Description ends as the Name of the last item, replaced below when more than one
                // item is selected.
                parameters.Description = resultItem["Name"].ObjectValue.ToString();
            }

            if (resultObject.Count > 1) parameters.Description = "Multiple Collections";

            var collectionWhereClause = "";
            var cancel = false;
            // Same escaping and " OR " chaining as the device path but without chunking:
            // CollectionIDs ABC00010 and ABC00011 become CollectionID='ABC00010' OR
            // CollectionID='ABC00011' once the leading separator is removed.
            foreach (var collectionId in collectionIds)
            {
                collectionWhereClause = collectionWhereClause + " OR CollectionID='" +
                                        collectionId.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            }

            if (!string.IsNullOrEmpty(collectionWhereClause))
                collectionWhereClause =
                    collectionWhereClause.Substring(collectionWhereClause.IndexOf(" OR ") + " OR ".Length);
            // The combined collection clause is kept under this name and reused in the
            // member-count query and in every member query below.
            var minDeviceIdInParameter = collectionWhereClause;
            _pluginServiceProvider.Logger.LogDebug("Collection Query = " + collectionWhereClause);
            var lstResIds = new List<string>();

            ProgressNotificationWindow progressViewWindow = null;
            _pluginServiceProvider.UiDispatcher.Invoke(delegate
            {
                progressViewWindow = new ProgressNotificationWindow();
            });

            if (progressViewWindow == null)
            {
                _pluginServiceProvider.Logger.LogError("Failed to instantiate the {ProgressNotificationWindow}", nameof(ProgressNotificationWindow));
                return false;
            }

            _progressNotificationViewModel.Title = "Gathering Data - " + parameters.ActionDisplayName;
            _progressNotificationViewModel.ProgressText = "Gathering Collection Members";
            // Maximum starts at the number of selected collections and is replaced by their summed
            // member count once that has been read.
            _progressNotificationViewModel.Maximum = collectionIds.Count;
            _progressNotificationViewModel.Minimum = 0;
            _progressNotificationViewModel.ProgressValue = 0;
            _progressNotificationViewModel.InProgress = true;
            _progressNotificationViewModel.ButtonText = "Cancel";
            _progressNotificationViewModel.ShowButton = true;
            // As in the device path, this button and any other close raise Closing, which sets
            // cancel; here cancel is checked inside every result loop, so work stops at the next
            // record read.
            _progressNotificationViewModel.ButtonCommand = new Command(() => { progressViewWindow.Close(); });
            try
            {
                _pluginServiceProvider.UiDispatcher.Invoke(delegate
                {
                    progressViewWindow.Closing += delegate (object s, CancelEventArgs e)
                    {
                        cancel = true;
                    };
                    progressViewWindow.DataContext = _progressNotificationViewModel;
                    progressViewWindow.Show();
                });
                var mgmtScope = new ManagementScope("\\\\" + parameters.SiteServer + "\\root\\sms\\site_" +
                                                    parameters.SiteCode);
                // Results are ordered ascending, so the first row holds the lowest ResourceID in
                // SMS_R_System; the loop reads it and breaks. With no rows minResId stays 0.
                var minResIdQuery = new WqlObjectQuery("Select ResourceID from SMS_R_System ORDER BY ResourceID");
                var minResIdSearcher = new ManagementObjectSearcher(mgmtScope, minResIdQuery);
                uint minResId = 0;
                var processedIds = new HashSet<uint>();

                foreach (ManagementObject resultObjectManObj in minResIdSearcher.Get())
                {
                    if (cancel) return false;
                    // Unboxing straight to uint requires ResourceID to arrive as a boxed uint; any
                    // other boxed type throws InvalidCastException into Execute's catch.
                    minResId = (uint)resultObjectManObj["ResourceID"];
                    break;
                }

                _pluginServiceProvider.Logger.LogDebug("Found minimum resource ID " + minResId);
                uint maxResId = 0;
                // SMS00001 is read only for its MemberCount, and maxResId is estimated as lowest
                // ID plus that count, e.g. 16777220 + 150000 = 16927220. With no matching row
                // maxRec and maxResId stay 0.
                var allSystemsCollectionId = "Select * from SMS_Collection where CollectionID='SMS00001'";
                _pluginServiceProvider.Logger.LogDebug("All Systems Query: " + allSystemsCollectionId);
                var allSystemsCollQuery = new WqlObjectQuery(allSystemsCollectionId);
                var wmiSearcher1 = new ManagementObjectSearcher(mgmtScope, allSystemsCollQuery);
                var maxRec = 0;
                foreach (ManagementObject classObj1 in wmiSearcher1.Get())
                {
                    if (cancel) return false;
                    maxRec = Convert.ToInt32(classObj1["MemberCount"]);
                    maxResId = (uint)(minResId + maxRec);
                }

                _pluginServiceProvider.Logger.LogDebug("Found Max ResourceID: " + maxResId);
                // MemberCount of every selected collection is summed, so a device in two selected
                // collections counts twice in maxsysrec and therefore in the progress maximum.
                var selectedCollectionId = "Select * from SMS_Collection where " + minDeviceIdInParameter;
                var selectedCollQuery = new WqlObjectQuery(selectedCollectionId);
                var wmiSearcher2 = new ManagementObjectSearcher(mgmtScope, selectedCollQuery);
                var maxsysrec = 0;
                foreach (ManagementObject classObj1 in wmiSearcher2.Get())
                {
                    if (cancel) return false;
                    maxsysrec = maxsysrec + Convert.ToInt32(classObj1["MemberCount"]);
                }

                _progressNotificationViewModel.Maximum = maxsysrec;
                // InProgress is switched off once the real maximum is known; from here
                // ProgressValue counts records as they arrive.
                _progressNotificationViewModel.InProgress = false;

                // The single-query path runs unless both the selected collections' total and the
                // SMS00001 count reach 100,000; totals of 120,000 and 90,000 still take it because
                // 90,000 is below the limit.
                if (maxsysrec < 100000 || maxRec < 100000)
                {
                    var queryStr =
                        "Select Distinct SMS_R_System.* From SMS_FullCollectionMembership join SMS_R_System on SMS_FullCollectionMembership.ResourceID = SMS_R_System.ResourceID where " +
                        minDeviceIdInParameter;
                    _pluginServiceProvider.Logger.LogDebug("Device Query = " + queryStr);
                    var rsCollectionQuery = new WqlObjectQuery(queryStr);
                    var searcher = new ManagementObjectSearcher(mgmtScope, rsCollectionQuery);
                    _progressNotificationViewModel.Message = "Gathering Data About Collection Members";
                    // This path keeps no set of seen IDs: each returned row becomes one entry and
                    // advances the progress text, e.g. "37 / 120".
                    foreach (ManagementObject resObj in searcher.Get().Cast<ManagementObject>())
                    {
                        if (cancel) return false;
                        lstResIds.Add(resObj["ResourceID"].ToString());
                        parameters.Parameters.Add(new Dictionary<string, object>
                        {
                            { "ComputerName", _deviceUtilities.GetComputerFqdn(resObj) },
                            { "IPAddress", _deviceUtilities.GetComputerIp(resObj) },
                            { "ResourceID", resObj["ResourceID"] }
                        });
                        _progressNotificationViewModel.ProgressValue++;
                        _progressNotificationViewModel.ProgressText = _progressNotificationViewModel.ProgressValue + " / " +
                                                                      _progressNotificationViewModel.Maximum;
                    }
                }
                else
                {
                    // Large path: first widens maxResId to cover IDs above the estimate, then
                    // walks windows [minResId, minResId + 25000), adding each ResourceID once.
                    _progressNotificationViewModel.ProgressText = "Gathering Data About Collection Members";
                    var pageSize = (uint)25000;
                    // Any SMS_R_System row above the estimated maximum raises maxResId to the
                    // highest such ID, so devices whose IDs lie past lowest ID plus member count
                    // still fall inside the paged range.
                    var queryStr = "Select * from SMS_R_System where ResourceID > '" + maxResId + "' ORDER BY ResourceID DESC";
                    var rsCollectionQuery = new WqlObjectQuery(queryStr);
                    var searcher = new ManagementObjectSearcher(mgmtScope, rsCollectionQuery);
                    foreach (ManagementObject resObj in searcher.Get())
                    {
                        if (cancel) return false;
                        maxResId = Math.Max(maxResId, (uint)resObj["ResourceID"]);
                    }

                    _pluginServiceProvider.Logger.LogDebug("Found maximum resource ID " + maxResId);
                    // Trace with minResId 100 and maxResId 60000: windows [100,25100),
                    // [25100,50100) and [50100,75100) run; the loop test then sees the previous
                    // nextID 75100, which exceeds 60000, and ends. Because the test reads nextID
                    // from the previous pass, the last window always reaches past maxResId.
                    var nextID = minResId + pageSize;
                    _progressNotificationViewModel.Message = "Gathering Data About Collection Members";
                    while (nextID <= maxResId)
                    {
                        if (cancel) return false;
                        nextID = minResId + pageSize;
                        queryStr =
                            "Select Distinct SMS_R_System.* From SMS_FullCollectionMembership join SMS_R_System on SMS_FullCollectionMembership.ResourceID = SMS_R_System.ResourceID where (" +
                            minDeviceIdInParameter + ") AND SMS_FullCollectionMembership.ResourceID >= '" + minResId +
                            "' AND SMS_FullCollectionMembership.ResourceID < '" + nextID + "'";
                        _pluginServiceProvider.Logger.LogDebug("Query: " + queryStr);

                        mgmtScope = new ManagementScope("\\\\" + parameters.SiteServer + "\\root\\sms\\site_" +
                                                        parameters.SiteCode);
                        rsCollectionQuery = new WqlObjectQuery(queryStr);
                        searcher = new ManagementObjectSearcher(mgmtScope, rsCollectionQuery);
                        // On a ManagementException minResId is not set to nextID, so the loop
                        // tries again; because minResId also rises to each ID read, a retry starts
                        // from the last ID processed, and processedIds keeps devices already added
                        // from being added twice.
                        try
                        {
                            // Execute the query and obtain the collection of results.
                            foreach (ManagementObject resObj in searcher.Get().Cast<ManagementObject>())
                            {
                                if (cancel) return false;
                                // processedIds spans all windows and retries; ProgressValue still
                                // advances for repeated IDs, so records read again on a retry are
                                // counted again in the progress text.
                                var resourceID = (uint)resObj["ResourceID"];
                                if (!processedIds.Contains(resourceID))
                                {
                                    parameters.Parameters.Add(new Dictionary<string, object>
                                    {
                                        { "ComputerName", _deviceUtilities.GetComputerFqdn(resObj) },
                                        { "IPAddress", _deviceUtilities.GetComputerIp(resObj) },
                                        { "ResourceID", resObj["ResourceID"] }
                                    });
                                    processedIds.Add(resourceID);
                                }

                                _progressNotificationViewModel.ProgressValue++;
                                minResId = Math.Max(minResId, resourceID);
                                _progressNotificationViewModel.ProgressText = _progressNotificationViewModel.ProgressValue + " / " +
                                                                              _progressNotificationViewModel.Maximum;
                            }

                            _progressNotificationViewModel.Message = "Gathering Data About Collection Members";
                            // After a window completes, the next one starts exactly at its upper
                            // bound, so consecutive windows neither overlap nor leave gaps.
                            minResId = nextID;
                        }
                        catch (ManagementException ex)
                        {
                            _pluginServiceProvider.Logger.LogError(ex, "Failed to get colleciton members.");
                            _progressNotificationViewModel.Message = "Error: " + ex.Message + ". Retrying...";
                        }
                    }
                }

                // Catches a close that happened after the last record was read.
                if (cancel) return false;

                return true;
            }
            finally
            {
                // Closing the window here raises Closing again, after the return value has already
                // been chosen.
                if (progressViewWindow != null)
                    _pluginServiceProvider.UiDispatcher.Invoke(delegate
                    {
                        progressViewWindow.Close();
                    });
            }
        }

        /// <summary>
        /// Same flow as the client-health gatherer, but each selected item supplies a ThreatID,
        /// passed to CollectionManager.GetCollectionMembers where the bucket goes in that gatherer.
        /// Devices are added once per ResourceId across all items.
        /// </summary>
        private async Task PopulateMalwareDetectedGroupParameters(InputParameters parameters, IResultObject resultObject)
        {
            _pluginServiceProvider.Logger.LogDebug("Start: Gathering data for selected items");

            // The UseFqdn setting is awaited and written to the debug log; the entries below are
            // built with GetComputerFqdn.
            var settingUseFqdn = await _pluginServiceProvider.SettingProvider.UseFqdn();

            _pluginServiceProvider.Logger.LogDebug("UseFqdn: {UseFqdn}", settingUseFqdn);

            var memberResourceIds = new HashSet<uint>();
            foreach (IResultObject resultItem in resultObject)
            {
                var threatId = resultItem["ThreatID"].ObjectValue.ToString();
                _pluginServiceProvider.Logger.LogDebug("ThreatID: " + threatId);

                var threatName = resultItem["ThreatName"].ObjectValue.ToString();
                _pluginServiceProvider.Logger.LogDebug("ThreatName: " + threatName);

                var collectionID = resultItem["CollectionID"].ObjectValue.ToString();
                _pluginServiceProvider.Logger.LogDebug("CollectionID: " + collectionID);

                foreach (SMS_R_System deviceRecord in CollectionManager.GetCollectionMembers(threatId, collectionID,
                    parameters.SiteCode, parameters.SiteServer))
                {
                    if (deviceRecord.ResourceId != null)
                    {
                        if (!memberResourceIds.Contains(deviceRecord.ResourceId.Value))
                        {
                            parameters.Parameters.Add(new Dictionary<string, object>
                            {
                                {"ComputerName", _deviceUtilities.GetComputerFqdn(deviceRecord)},
                                {"IPAddress", _deviceUtilities.GetComputerIp(deviceRecord)},
                                {"ResourceID", deviceRecord.ResourceId}
                            });
                            memberResourceIds.Add(deviceRecord.ResourceId.Value);
                        }
                    }
                }

                // For collection Workstations and threat ThreatA this yields "Workstations:
                // ThreatA"; the last item's value stands unless the count check below replaces it.
                parameters.Description = resultItem["CollectionName"].ObjectValue.ToString() + ": " +
                                         threatName;
            }

            if (resultObject.Count > 1) parameters.Description = "Multiple Collections";
        }

        /// <summary>
        /// Decides from cached permissions without awaiting. Until the cache reports loaded, it
        /// starts PopulatePermissions and returns true, so the action is allowed meanwhile; Execute
        /// later checks again with HasPermissionAsync when a license is found. Once loaded,
        /// unreadable metadata or a missing ToolId returns false.
        /// </summary>
        public bool UserHasPermission(object sender, ScopeNode scopeNode, ActionDescription action,
            ResultObjectBase resultObject)
        {
            if (_toolPermissionCache.PermissionsLoaded())
            {
                if (!ConsoleMetadata.TryDeserialize(out ConsoleMetadata metadata, action.DisplayDescription))
                {
                    _pluginServiceProvider.Logger.LogError(
                        "Failed to deserialize console metadata for {ToolName}: {ToolMetadata}",
                        action.DisplayName, action.DisplayDescription);
                    return false;
                }

                if (!metadata.ToolId.HasValue)
                {
                    _pluginServiceProvider.Logger.LogError(
                        "The console metadata for {ToolName} does not include the ID of the tool to launch.",
                        action.DisplayName);
                    return false;
                }

                return _toolPermissionCache.HasPermission(metadata.ToolId.Value);
            }

            _toolPermissionCache.PopulatePermissions();
            return true;
        }

        /// <summary>
        /// Launch path for callers that already hold populated InputParameters: PluginMetadata must
        /// contain the full serialized console metadata. The same ToolId, MenuType, license and
        /// permission checks as the console Execute apply, MenuType is only checked for presence,
        /// and no devices are gathered here.
        /// </summary>
        public async Task Execute(InputParameters parameters)
        {
            try
            {
                _pluginServiceProvider.Logger.BeginScope(nameof(Execute));
                _pluginServiceProvider.Logger.LogDebug("Start");

                if (!ConsoleMetadata.TryDeserialize(out ConsoleMetadata consoleMetadata,
                        parameters.PluginMetadata))
                {
                    _pluginServiceProvider.Logger.LogError(
                        "Failed to deserialize console metadata for {ToolName}: {ToolMetadata}",
                        parameters.ActionDisplayName, parameters.PluginMetadata);
                    return;
                }

                if (!consoleMetadata.ToolId.HasValue)
                {
                    _pluginServiceProvider.Logger.LogError(
                        "The console metadata for {ToolName} does not include the ID of the tool to launch.",
                        parameters.ActionDisplayName);
                    return;
                }

                if (!consoleMetadata.MenuType.HasValue)
                {
                    _pluginServiceProvider.Logger.LogError(
                        "The console metadata for {ToolName} does not include the menu type of the tool to launch.",
                        parameters.ActionDisplayName);
                    return;
                }

                if (await _licenseCache.FindLicenseAsync())
                {
                    _pluginServiceProvider.Logger.LogDebug("License Found, Checking User Permissions.");
                    if (!await _toolPermissionCache.HasPermissionAsync(consoleMetadata.ToolId.Value))
                    {
                        _pluginServiceProvider.Logger.LogError(
                            "Insufficient Permission to run action: {ActionDisplayName}",
                            parameters.ActionDisplayName);
                        _pluginServiceProvider.MessageBoxService.Show(
                            "Insufficient Permission to run action: " + parameters.ActionDisplayName, "Error");
                        return;
                    }
                }

                // Replaces the full metadata with the tool's own part before starting, so the tool
                // receives PluginMetadata in the same form the console Execute builds.
                parameters.PluginMetadata = consoleMetadata.ToolMetadata;

                _pluginServiceProvider.Logger.LogDebug("Starting process");
                await _pluginServiceProvider.PluginExecutor.Start(consoleMetadata.ToolId.Value, parameters);
            }
            catch (Exception e)
            {
                _pluginServiceProvider.Logger.LogError(e, "Failed to execute: ");
                _pluginServiceProvider.MessageBoxService.Show(e.Message, "Error");
            }

            _pluginServiceProvider.Logger.LogDebug("End");
        }

        /// <summary>
        /// Completes with true without consulting the permission cache; the real checks happen in
        /// the Execute overloads and the other UserHasPermission.
        /// </summary>
        public Task<bool> UserHasPermission()
        {
            return Task.FromResult(true);
        }
    }
}
