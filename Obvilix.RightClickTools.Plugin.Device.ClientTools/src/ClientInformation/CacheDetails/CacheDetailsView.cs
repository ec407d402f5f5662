/*
 * Shows the Configuration Manager client cache of the selected computers as rows grouped by
 * content ID and version, with one child row per device. Refresh starts a background run that asks
 * each computer for its cache through a client action. At the same time, two parallel server
 * queries build a shared map from content IDs to display names. Progress and error events from the
 * client are marshalled onto the UI dispatcher, where they fill Items and Errors. The per-run
 * client held in _activeClient lets the handlers and the end of a run ignore work from a refresh
 * that has since been replaced. Checked device rows drive the delete, browse and CSV export
 * commands.
 */
using Plugin.Device.ConsoleTools.SystemInformation;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Windows.Input;
using Obvilix.Core.Common.Reactive;
using System.Windows.Input;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Analytics;
using Plugin.Device.ClientTools.ClientInformation;
using TabbedResultsView = Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using TwoGridResults = Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.CacheDetails
{
    internal class CacheDetailsView : ClientInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        /// <summary>
        /// Maps the key built by GetKey to its group row, so that later devices reporting the same
        /// content and version become children of one CacheItem. Only touched on the dispatcher.
        /// </summary>
        private Dictionary<string, CacheItem> dictCacheItems = new Dictionary<string, CacheItem>();
        /// <summary>
        /// One Error per distinct message; devices that hit the same message are appended to it
        /// rather than producing a new row.
        /// </summary>
        private Dictionary<string, TabbedResultsView.Error> dictErrors = new Dictionary<string, TabbedResultsView.Error>();
        /// <summary>
        /// The client of the most recent refresh. Events whose sender is any other client are
        /// dropped, and only this run may clear Executing.
        /// </summary>
        private IObvilixClient _activeClient;
        /// <summary>
        /// Concurrent because both name-lookup tasks in refreshBackground write into it at the same
        /// time. Whichever task adds an ID first keeps its name.
        /// </summary>
        private ConcurrentDictionary<string, string> dictContentIdToName = new ConcurrentDictionary<string, string>();

        public CacheDetailsView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient)
            : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "Cache Details";
            ImageResourceKey = "CacheDetailsIcon";
            Button1Commands = new List<TabbedResultsView.IButtonCommand>()
            {
                new TabbedResultsView.ButtonCommand
                {
                    Name = "Delete Content",
                    Command = new Command(delete, true)
                },
            };
            Button2Commands = new List<TabbedResultsView.IButtonCommand>()
            {
                new TabbedResultsView.ButtonCommand
                {
                    Name = "Browse Location",
                    Command = new Command(explore, true)
                }
            };
            var exportButton = new System.Windows.Controls.Button { Content = "Export CSV", Width = 120 };
            exportButton.Command = new Command(ExportToCsv, true);
            CustomControl = new System.Windows.Controls.UserControl { Content = exportButton };
            CustomControl.DataContext = this;


            // Each refresh goes through Refresh, which runs the load on a separate background
            // thread.
            RefreshCommand = new RelayCommand(Refresh);
        }

        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();

            // The thread only runs refreshBackground until its first await; the rest of the work
            // continues as the awaited tasks complete.
            var invokeRefresh = new Thread(refreshBackground);
            invokeRefresh.IsBackground = true;
            invokeRefresh.Start();
        }

        public override ICommand RefreshCommand
        {
            get;
        }

        private async void refreshBackground()
        {
            var cacheClient = _serviceProvider.ClientFactory.CreateClient();
            try
            {
                Executing = true;
                // The reset and the swap of _activeClient happen on the dispatcher, so no
                // UI-thread handler sees half-cleared collections. From this point on, events from
                // any earlier client are ignored.
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    _activeClient = cacheClient;
                    Items.Clear();
                    dictCacheItems.Clear();
                    Errors.Clear();
                    dictErrors.Clear();
                    dictContentIdToName.Clear();
                    if (!DisabledDueToLicense)
                    {
                        IsMainContentEnabled = true;
                    }
                });



                // Builds application names in two passes that must run in this order. First, each
                // content object's ObjectID maps to its SoftwareName. Then each deployment type's
                // ContentID takes the name already stored under its AppModelName. Deployment types
                // whose AppModelName was not found in the first pass get no entry.
                var contentTask = Task.Run(async () =>
                {


                    var client = _serviceProvider.ClientFactory.CreateClient();
                    var computerParams = new List<Dictionary<string, object>>
                    {
                        new Dictionary<string, object>
                        {
                            { "SiteCode", _siteCode },
                            { "SmsProvider", _smsProvider }
                        }
                    };






                    //Run the action and iterate the results.
                    var resultsApplication = await client.RunAction("ConfigMgrServer", "GetAllContentStatus", computerParams, null, null);
                    foreach (var result in resultsApplication)
                    {

                        if (result.Result.IsSuccessful)
                        {
                            var contentInfo = result.Result.Result as SMS_ObjectContentExtraInfo;
                            // Loops until the ID is present. A TryAdd that loses to the other task
                            // still ends the loop, because the key then exists.
                            while (!dictContentIdToName.ContainsKey(contentInfo.ObjectID))
                            {
                                dictContentIdToName.TryAdd(contentInfo.ObjectID, contentInfo.SoftwareName);
                            }
                        }

                    }


                    var resultsDeployType = await client.RunAction("ConfigMgrServer", "GetAllDeploymentTypes", computerParams, null, null);
                    foreach (var result in resultsDeployType)
                    {

                        if (result.Result.IsSuccessful)
                        {
                            var deployType = result.Result.Result as SMS_DeploymentType;
                            // The second condition stops the loop when no name is known for the
                            // AppModelName. This avoids a lookup that would throw.
                            while (!dictContentIdToName.ContainsKey(deployType.ContentID) && dictContentIdToName.ContainsKey(deployType.AppModelName))
                            {
                                dictContentIdToName.TryAdd(deployType.ContentID, dictContentIdToName[deployType.AppModelName]);
                            }
                        }

                    }

                });

                // Adds names for distributed software update content in parallel with the
                // application lookup, keyed by ContentUniqueID.
                var swUpdatesTask = Task.Run(async () => 
                {
                    var client = _serviceProvider.ClientFactory.CreateClient();
                    var deployedUpdatesParams = new List<Dictionary<string, object>>
                    {
                        new Dictionary<string, object>
                        {
                            { "SiteCode", _siteCode },
                            { "SmsProvider", _smsProvider }
                        }
                    };
                    var deployedUpdates = await client.RunAction("ConfigMgrServer", "GetDistributedSoftwareUpdates", deployedUpdatesParams, null, null);
                    foreach (var result in deployedUpdates)
                    {

                        if (result.Result.IsSuccessful)
                        {
                            var deployment = result.Result.Result as SoftwareUpdateContentDetails;
                            while (!dictContentIdToName.ContainsKey(deployment.ContentUniqueID))
                            {
                                dictContentIdToName.TryAdd(deployment.ContentUniqueID, deployment.LocalizedDisplayName);
                            }
                        }

                    }

                });


                // One parameter set per selected computer. The handlers read ComputerName,
                // IPAddress and ResourceID back from InputParameters.
                var cacheListParams = new List<Dictionary<string, object>>();
                foreach (var computer in _computers)
                {
                    cacheListParams.Add(new Dictionary<string, object>
                    {
                        { "ResourceID", computer.ResourceID },
                        { "ComputerName", computer.Name },
                        { "IPAddress", computer.IpAddress }
                    });
                }

                // Handlers are attached to this run's client only. The sender checks inside them
                // discard any events that come in after a newer refresh.
                cacheClient.ActionProgress += Client_ActionProgress;
                cacheClient.ActionError += Client_ActionError;
                await cacheClient.RunAction(
                    "ConfigMgrClient",
                    "ClientCacheInformation",
                    cacheListParams);

                // As soon as either lookup finishes, rows get whatever names are known. Unknown
                // IDs show the raw content ID until both lookups are done.
                await Task.WhenAny(contentTask, swUpdatesTask);
                foreach (CacheItem item in Items)
                {
                    item.ContentName = dictContentIdToName.ContainsKey(item.ContentId) ? dictContentIdToName[item.ContentId] : item.ContentId;
                }

                // Once both lookups have completed, any ID still unmatched is labelled as
                // orphaned. For example, an ID "X" with no server entry shows "Orphaned Content
                // (X)".
                await Task.WhenAll(contentTask, swUpdatesTask);

                foreach (CacheItem item in Items)
                {
                    //Try to match the computer's content id to a content name from SCCM.
                    item.ContentName = dictContentIdToName.ContainsKey(item.ContentId) ? dictContentIdToName[item.ContentId] : "Orphaned Content (" + item.ContentId + ")";
                }




                // A newer refresh may have replaced _activeClient while this run was awaiting. In
                // that case the newer run owns the Executing flag.
                if (cacheClient == _activeClient)
                {
                    Executing = false;
                }
            }
            catch (Exception e)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {

                    // Exceptions are keyed by message, so a repeated failure adds no second error
                    // row.
                    if (!dictErrors.ContainsKey(e.Message))
                    {
                        var error = new TabbedResultsView.Error { ErrorMessage = e.Message };
                        dictErrors.Add(e.Message, error);
                        Errors.Add(error);
                    }

                    if (!DisabledDueToLicense)
                    {
                        IsMainContentEnabled = true;
                    }
                    if (cacheClient == _activeClient)
                    {
                        Executing = false;
                    }


                });
            }
        }

        /// <summary>
        /// Groups failing devices under their error message, on the dispatcher. Domain is always
        /// left empty.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?;
                var domain = "";

                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new TabbedResultsView.ErrorDevice { ComputerName = computerName, Domain = domain, IP = ip, ResourceID = resourceId });
                }
                else
                {
                    var error = new TabbedResultsView.Error { ErrorMessage = e.ErrorMessage, ErrorUrl = e.ErrorURL };
                    error.Devices.Add(new TabbedResultsView.ErrorDevice { ComputerName = computerName, Domain = domain, IP = ip, ResourceID = resourceId });

                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }


            });
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // The cast happens outside the dispatcher call. The row fields below assume the result
            // really is a CacheContentItem.
            var cacheContentItem = e.Result as CacheContentItem;

            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?;

                // Content with the same ID but a different version gets a separate group.
                var key = GetKey(cacheContentItem);



                var item = new CacheItem.CacheItemDevice(this)
                {
                    ComputerName = computerName,
                    IP = ip,
                    ResourceID = resourceId,
                    Domain = "",

                    //UI properties
                    LastUsed = cacheContentItem.LastUsed,
                    Location = cacheContentItem.Location,
                    Size = cacheContentItem.Size,
                    Persistent = cacheContentItem.Persistent,
                    CacheID = cacheContentItem.CacheID,

                    //Parameters
                    Parameters = e.InputParameters
                };







                // An existing group gains one more device child. Its CollectionChanged handler
                // updates the device count and size range.
                if (dictCacheItems.TryGetValue(key, out var d))
                {
                    //Item already found, add a child
                    
                    item.Parent = d;
                    d.Items.Add(item);
                }
                else
                {
                    //First time seeing content appear in our master list of items.
                    var content = new CacheItem(this)
                    {
                        ContentName = dictContentIdToName.ContainsKey(cacheContentItem.ContentID) ? dictContentIdToName[cacheContentItem.ContentID] : cacheContentItem.ContentID,
                        ContentId = cacheContentItem.ContentID,
                        Version = cacheContentItem.Version
                    };
                    item.Parent = content;
                    content.Items.Add(item);
                    Items.Add(content);


                    dictCacheItems.Add(key, content);
                }




            });















        }

        /// <summary>
        /// Concatenates the ID and version around "Ver". For example, ContentID "X" with Version
        /// "2" gives "XVer2".
        /// </summary>
        private string GetKey(CacheContentItem cacheContentItem)
        {
            return cacheContentItem.ContentID + "Ver" + cacheContentItem.Version;
        }

        /// <summary>
        /// Collects the checked device rows into one removal request per computer, then hands the
        /// request to a results window.
        /// </summary>
        private async void delete()
        {
            var deleteParams = new List<Dictionary<string, object>>();

            var dict = new Dictionary<object, List<string>>();
            foreach (CacheItem cacheItems in Items)
            {
                foreach (CacheItem.CacheItemDevice device in cacheItems.Items)
                {
                    if (device.IsChecked == true)
                    {
                        // Rows are matched by ComputerName, so checked rows from different content
                        // groups on the same computer merge. For example, PC1 checked under two
                        // groups gives one entry with both CacheIDs. The first row seen supplies
                        // ResourceID and IP.
                        var existing = dict.Keys.OfType<CacheItem.CacheItemDevice>().FirstOrDefault(k => k.ComputerName == device.ComputerName);
                        if (existing != null)
                        {
                            dict[existing].Add(device.CacheID);
                        }
                        else
                        {
                            dict.Add(device, new List<string>() { device.CacheID });
                        }
                    }
                }
            }

            foreach (var key in dict)
            {
                deleteParams.Add(
                    new Dictionary<string, object>
                    {
                        { "ResourceID", (key.Key as CacheItem.CacheItemDevice).ResourceID },
                        { "ComputerName", (key.Key as CacheItem.CacheItemDevice).ComputerName },
                        { "IPAddress", (key.Key as CacheItem.CacheItemDevice).IP },
                        { "CacheIDs", key.Value }
                    }
                );
            }


            //Create the result view.
            var twoGrid = _serviceProvider.WindowService.Get<TwoGridResults.ITwoGridResultsDeviceView>();

            //Set the title of the window that was loaded.
            twoGrid.Title = "Delete Cache Content";
            // The count is the number of distinct computers, not the number of cache items.
            twoGrid.TopLabel = "Deleting selected cache content on " + dict.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;

            //Open the window so the background thread can start populating it.
            await twoGrid.Show();

            twoGrid.RunAction("ConfigMgrClient", "RemoveItemsFromCache", deleteParams);


        }

        /// <summary>
        /// Opens each checked device's cache folder as an administrative-share UNC path.
        /// </summary>
        private void explore()
        {



            foreach (CacheItem cacheItems in Items)
            {
                foreach (CacheItem.CacheItemDevice device in cacheItems.Items)
                {
                    if (device.IsChecked == true)
                    {
                        // Replacing the drive colon turns a local path into a share path. For
                        // example, Location "C:\cache\a" on PC1 becomes \\PC1\C$\cache\a.
                        var path = @"\\" + device.ComputerName + @"\" + device.Location.Replace(':', '$');
                        try
                        {
                            Process.Start(path);
                        }
                        catch
                        {
                        }

                    }
                }
            }

        }

        private void ExportToCsv()
        {
            // Exports each group row together with its CacheItemDevice children.
            CsvExporter.Export<CacheItem, CacheItem.CacheItemDevice>("CacheDetails", Items.OfType<CacheItem>());
        }
    }
}
