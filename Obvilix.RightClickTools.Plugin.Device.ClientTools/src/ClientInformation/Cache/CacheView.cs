/*
 * Builds a tab that shows the client cache state of a set of devices, grouped by cache path and
 * maximum size, and lets the user clear the cache or set a new size on checked devices. Refresh
 * starts a background thread that creates a new client and runs the GetClientInformationCacheData
 * action for every computer. Each per-device result or error arrives as an event, is marshalled to
 * the UI dispatcher, and is merged into CcmCache rows or into Error rows keyed by message. The
 * client stored in _activeClient marks the current run, so events from an earlier refresh are
 * dropped. The clear and resize buttons read the checkboxes on the device rows that this merge
 * builds.
 */
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.Cache
{
    class CacheView : global::Plugin.Device.ClientTools.ClientInformation.ClientInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        /// <summary>
        /// The constructor only stores state and wires up commands; no data is fetched until
        /// Refresh runs.
        /// </summary>
        public CacheView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, -1)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            this.Name = "Cache";
            this.ImageResourceKey = "CacheIcon";
            // Default value offered for the resize action, which the button label gives in MB;
            // whatever value this holds when the button is pressed is sent to every checked
            // device.
            NewCacheSize = 10240;
            this.CustomControl = new CacheTextBoxControl();
            // The custom control's bindings resolve against this view, so edits made there land on
            // properties of this instance.
            this.CustomControl.DataContext = this;
            this.Button1Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Clear Cache",
                    Command = new Windows.Input.Command(clearCache, true)
                }
            };
            this.Button2Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Set Cache Size (MB)",
                    Command = new Windows.Input.Command(changeCacheSize, true)
                }
            };
            RefreshCommand = new Core.Common.Reactive.RelayCommand(Refresh);
        }
        
        /// <summary>
        /// Nullable, so it can be null when the resize button is pressed; the CacheSize parameter
        /// is then null and the label shows an empty size.
        /// </summary>
        public uint? NewCacheSize { get; set; }


        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// Marks the view as loaded and moves the fetch to a background thread so the UI thread is
        /// not blocked. Calling it again while a run is in flight starts a second run, which
        /// replaces the first through _activeClient.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            var thread = new Thread(refreshBackground);
            // A background thread does not keep the process alive if the application exits
            // mid-run.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Maps each GetKey value to its cache row, so devices that report the same path and size
        /// share one row; it is cleared at the start of each refresh.
        /// </summary>
        Dictionary<string, CcmCache> dictCaches = new Dictionary<string, CcmCache>();
        /// <summary>
        /// Maps an error message to its Error row so devices that fail with the same message are
        /// listed together.
        /// </summary>
        Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Client of the most recent refresh; it is written only inside a dispatcher callback, and
        /// the event handlers compare against it to tell stale events from current ones.
        /// </summary>
        private IObvilixClient _activeClient;

        /// <summary>
        /// Runs on the thread started by Refresh. After the await, the continuation can resume on a
        /// thread-pool thread, which is why every change to bound collections goes through
        /// Application.Current.Dispatcher.Invoke.
        /// </summary>
        private async void refreshBackground()
        {
            this.Executing = true;
            IObvilixClient client = _serviceProvider.ClientFactory.CreateClient();
            // The reset and the switch of _activeClient happen in one synchronous dispatcher call,
            // so no event from an older client can slip in between the new run becoming current
            // and the rows being cleared.
            Application.Current.Dispatcher.Invoke(() =>
            {
                _activeClient = client;
                this.Items.Clear();
                dictCaches.Clear();
                this.Errors.Clear();
                dictErrors.Clear();
                if (!DisabledDueToLicense)
                    IsMainContentEnabled = true;
            });

            // One parameter set per computer. The handlers read these three keys back from
            // InputParameters to identify which device an event belongs to.
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();
            foreach (var computer in _computers)
            {
                parameters.Add(new Dictionary<string, object>()
                {
                    { "ResourceID", computer.ResourceID },
                    { "ComputerName", computer.Name },
                    { "IPAddress", computer.IpAddress },
                });
            }

            // The handlers are attached before RunAction so that events raised during the action
            // are received.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            try
            {
                await client.RunAction("ConfigMgrClient", "GetClientInformationCacheData", parameters);
            }
            catch (Exception e)
            {
                // When the action call itself throws, no per-device result exists. One Error
                // carrying the exception message is added instead, listing every requested
                // computer.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var error = new Error()
                    {
                        ErrorMessage = e.Message,
                    };
                    foreach (var computer in _computers)
                    {
                        error.Devices.Add(new ErrorDevice()
                        {
                            ComputerName = computer.Name,
                            IP = computer.IpAddress,
                            Domain = computer.Domain,
                            ResourceID = computer.ResourceID,
                        });
                    }
                    this.Errors.Add(error);
                });
            }
            // Only the run that is still current clears Executing; an older run that finishes late
            // would otherwise mark a newer, still running refresh as done.
            if (client == _activeClient)
                this.Executing = false;
        }
        
        /// <summary>
        /// Groups failures by exact message text: the first device with a given message creates an
        /// Error row, and later devices are appended to it. Example: three devices failing with the
        /// same message give one row that lists three devices.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                    return;
                // These values come from the parameter set sent for the device; the as casts yield
                // null rather than throwing if a value has another type.
                string hostName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;

                string domain = "";
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice()
                    {
                        ComputerName = hostName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID,
                    });
                }
                else
                {
                    var error = new Error()
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL,
                    };
                    error.Devices.Add(new ErrorDevice()
                    {
                        ComputerName = hostName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID,
                    });

                    dictErrors.Add(e.ErrorMessage, error);
                    this.Errors.Add(error);
                }
            });
        }

        /// <summary>
        /// Merges one device's cache result into the grid. The cast happens on the raising thread,
        /// while every row change happens in the dispatcher callback after the stale-client check.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var cacheData = e.Result as ClientInformationCacheData;
            
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                    return;
                string hostName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;

                string key = GetKey(cacheData);
                var device = new CcmCache.CacheDevice(this)
                {
                    ComputerName = hostName,
                    IP = ip,
                    ResourceID = resourceID,
                    Domain = "",
                    AvailableCacheSpace = cacheData.AvailableCacheSpace,
                    PercentCacheUsed = cacheData.PercentCacheUsed,
                    UsedCacheSpace = cacheData.UsedCacheSpace,
                    Parameters = e.InputParameters,
                };

                // An existing group only gains the device; its Devices count rises through the
                // CcmCache collection handler.
                if (dictCaches.TryGetValue(key, out var existingCache))
                {

                    device.Parent = existingCache;
                    existingCache.Items.Add(device);
                }
                else
                {
                    // The first device for a key creates the group from the upper-cased path and
                    // size that make up the key, so every device in the row shares those values.
                    var cache = new CcmCache(this)
                    {
                        CachePath = cacheData.CachePath.ToUpper(),
                        MaxCacheSize = cacheData.MaxSize,
                    };
                    device.Parent = cache;
                    cache.Items.Add(device);
                    this.Items.Add(cache);


                    dictCaches.Add(key, cache);
                }
            });
        }



        /// <summary>
        /// Builds the grouping key from the upper-cased cache path followed by the max size, with
        /// no separator. Example: C:\Windows\ccmcache and c:\windows\ccmcache, both with size 5120,
        /// give C:\WINDOWS\CCMCACHE5120 and share a row, while size 10240 gives a separate row.
        /// </summary>
        private string GetKey(ClientInformationCacheData cacheData)
        {
            return cacheData.CachePath.ToUpper() + cacheData.MaxSize.ToString();
        }

        /// <summary>
        /// Collects every checked device across all groups, one parameter set each, and hands them
        /// to a results window that runs the ClearCache action; nothing happens when no device is
        /// checked.
        /// </summary>
        private async void clearCache()
        {
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();
            // The label counts the distinct names in this set, while parameters gets one entry per
            // checked row.
            HashSet<string> selectedComputers = new HashSet<string>();
            foreach (CcmCache cache in Items)
            {
                foreach (CcmCache.CacheDevice device in cache.Items)
                {
                    if (device.IsChecked == true)
                    {
                        selectedComputers.Add(device.ComputerName);
                        parameters.Add(new Dictionary<string, object>()
                        {
                            { "ResourceID", device.ResourceID },
                            { "ComputerName", device.ComputerName },
                            { "IPAddress", device.IP },
                        });
                    }
                }
            }

            if (parameters.Count == 0)
                return;
            ITwoGridResultsDeviceView w = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            w.Title = "Clear Cache";
            w.TopLabel = "Clearing Cache for " + selectedComputers.Count + " devices";
            w.SmsProvider = _smsProvider;
            w.SiteCode = _siteCode;
            // The window is shown before the action is requested, and RunAction is called without
            // awaiting its result.
            await w.Show();
            w.RunAction("ConfigMgrClient", "ClearCache", parameters);
        }

        /// <summary>
        /// Uses the same selection as clearCache, but adds the current NewCacheSize to each
        /// parameter set and runs ChangeCacheSize.
        /// </summary>
        private async void changeCacheSize()
        {
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();
            HashSet<string> selectedComputers = new HashSet<string>();
            foreach (CcmCache cache in Items)
            {
                foreach (CcmCache.CacheDevice device in cache.Items)
                {
                    if (device.IsChecked == true)
                    {
                        selectedComputers.Add(device.ComputerName);
                        parameters.Add(new Dictionary<string, object>()
                        {
                            { "ResourceID", device.ResourceID },
                            { "ComputerName", device.ComputerName },
                            { "IPAddress", device.IP },
                            { "CacheSize", NewCacheSize }
                        });
                    }
                }
            }
            
            if (parameters.Count == 0)
                return;
            ITwoGridResultsDeviceView w = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            w.Title = "Chance Cache Size";
            w.TopLabel = "Setting cache size to " + NewCacheSize.ToString() + " for " + selectedComputers.Count + " devices";
            w.MiddleLabel = "CM Control Panel applet may not reflect change until SMS Agent Host service restarts";
            w.SmsProvider = _smsProvider;
            w.SiteCode = _siteCode;
            await w.Show();
            w.RunAction("ConfigMgrClient", "ChangeCacheSize", parameters);
        }
    }

    /// <summary>
    /// Grid row for one cache path and size; its children are CacheDevice rows, and Devices tracks
    /// how many there are.
    /// </summary>
    public class CcmCache : ExpandableBase
    {

        public CcmCache(IExpandableView parentView) : base(parentView)
        {
            this.Items.CollectionChanged += Children_CollectionChanged;
            this.EnableItemNesting = false;
        }

        /// <summary>
        /// Keeps Devices in step with Items: removed items lower it and added items raise it, so
        /// replacing one item with another leaves it unchanged. Example: adding two devices in two
        /// calls moves it from 0 to 2.
        /// </summary>
        private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Devices -= e.OldItems?.Count ?? 0;
            Devices += e.NewItems?.Count ?? 0;
        }

        [ColumnDisplay(DisplayName = "Cache Path")]
        public string CachePath { get; set; }

        [ColumnDisplay(DisplayName = "Max Cache Size (MB)")]
        public double MaxCacheSize { get; set; }

        private int _devices = 0;
        [ColumnDisplay(DisplayName = "Devices")]
        public int Devices
        {
            get { return _devices; }
            set { SetProperty<int>(ref _devices, value); }
        }

        /// <summary>
        /// Shows the path and size, the same pair that GetKey groups on.
        /// </summary>
        public override string ToString()
        {
            return $"{CachePath} {MaxCacheSize}";
        }

        /// <summary>
        /// One device row under a CcmCache; Parameters keeps the input parameter set that produced
        /// the row.
        /// </summary>
        public class CacheDevice : ExpandableBase, IConfigMgrObject
        {
            [ColumnDisplay(DisplayName = "Name")]
            public string ComputerName { get; set; }

            public string IP { get; set; }

            public uint? ResourceID { get; set; }

            public IDictionary<string, object> Parameters { get; set; }
            
            public string Domain { get; set; }

            [ColumnDisplay(DisplayName = "Used Cache Space (MB)")]
            public double UsedCacheSpace { get; set; }

            [ColumnDisplay(DisplayName = "Available Cache Space (MB)")]
            public double AvailableCacheSpace { get; set; }

            [ColumnDisplay(DisplayName = "Percent Cache Used")]
            public double PercentCacheUsed { get; set; }

            public CacheDevice(IExpandableView parentView) : base(parentView)
            {
            }
        }
    }
}
