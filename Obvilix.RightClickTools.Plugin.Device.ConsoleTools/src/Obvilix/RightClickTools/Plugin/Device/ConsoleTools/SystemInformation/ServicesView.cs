/*
 * Shows the Windows services found on a set of ConfigMgr devices, one row per service name with a
 * child row per device, and acts on the checked device rows. Refresh runs the Services plugin's
 * ListServices action on a background thread with a fresh client. Progress and error events are
 * marshalled to the dispatcher and merged into Items and Errors through two lookup dictionaries.
 * Events whose sender is not _activeClient are dropped, so a newer refresh discards late results
 * of an older one. Each button command gathers the checked rows into per-device parameters and
 * hands them to a two-grid results window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Plugin.Device.ConsoleTools.SystemInformation;
using Obvilix.Analytics;
using Obvilix.Core.Common.Collections;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.Services.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Services;

    /// <summary>
    /// Device-level system information tab. Items, Errors, the license flags and Executing are not
    /// declared here and come from the base view; this class fills and drives them.
    /// </summary>
    internal class ServicesView
        : SystemInformationViewBase
    {
        /// <summary>
        /// Supplies the client factory used by refresh and the window service used by every action
        /// command.
        /// </summary>
        private readonly IPluginServiceProvider _serviceProvider;
        /// <summary>
        /// The devices queried on every refresh; its Count is also passed to the base as the number
        /// of devices.
        /// </summary>
        private readonly IList<ConfigMgrObject> _computers;
        /// <summary>
        /// Copied onto every results window, with _siteCode, so the actions target the same
        /// provider and site as this view.
        /// </summary>
        private readonly string _smsProvider;
        private readonly string _siteCode;

        /// <summary>
        /// Index from service name to its row in Items, so each progress event finds the existing
        /// parent row without scanning. It is cleared together with Items; otherwise lookups would
        /// return rows no longer shown.
        /// </summary>
        private Dictionary<string, InstalledService> dictServices = new Dictionary<string, InstalledService>();
        /// <summary>
        /// Index from error message to its row in Errors. Devices that fail with the same message
        /// are grouped under one Error.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Client of the most recent refresh. It is written only inside a dispatcher call, and the
        /// event handlers compare it by reference against the sender to ignore output of superseded
        /// clients.
        /// </summary>
        private IObvilixClient _activeClient;

        public ServicesView(
            IPluginServiceProvider serviceProvider,
            IList<ConfigMgrObject> computers,
            string smsProvider,
            string siteCode,
            ObvilixLicenseStatus enterpriseLicenseStatus,
            IAnalyticsClient analyticsClient
            )
            : base(
                smsProvider,
                siteCode,
                analyticsClient,
                useLicenseStatus: true,
                enterpriseLicenseStatus: enterpriseLicenseStatus,
                numberOfDevices: computers.Count
            )
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "Services";

            ImageResourceKey = "GearIcon";

            // Menu of the first button: service state actions, each acting only on checked device
            // rows.
            Button1Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Start Service",
                    Command = new Command(startService)
                },
                new ButtonCommand()
                {
                    Name = "Stop Service",
                    Command = new Command(stopService)
                },
                new ButtonCommand()
                {
                    Name = "Restart Service",
                    Command = new Command(restartService)
                }
            };

            // Menu of the second button: start mode changes, all sent as the ChangeStartMode
            // action with a different StartMode value.
            Button2Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Start Automatic",
                    Command = new Command(startAutomatic)
                },
                new ButtonCommand()
                {
                    Name = "Start Automatic (Delayed Start)",
                    Command = new Command(startAutomaticDelayedStart)
                },
                new ButtonCommand()
                {
                    Name = "Start Disabled",
                    Command = new Command(startDisabled)
                },
                new ButtonCommand()
                {
                    Name = "Start Manual",
                    Command = new Command(startManual)
                }
            };

            // The export button is wrapped in a UserControl and exposed through CustomControl.
            System.Windows.Controls.Button exportToCsvButton = new System.Windows.Controls.Button()
            {
                Content = "Export CSV",
                Width = 120
            };
            exportToCsvButton.Command = new Command(ExportToCsv);
            var exportToCsvUserControl = new System.Windows.Controls.UserControl()
            {
                Content = exportToCsvButton
            };
            CustomControl = exportToCsvUserControl;
            // Bindings inside the custom control resolve against this view.
            CustomControl.DataContext = this;

            RefreshCommand = new RelayCommand(Refresh);
        }

        /// <summary>
        /// Get-only override, assigned once in the constructor.
        /// </summary>
        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// Marks the view as refreshed and runs the base refresh, then moves the query off the UI
        /// thread. The method returns at once and results arrive later through the client events.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            // A background thread does not keep the process alive if the application exits while
            // the query is still running.
            var t = new Thread(refreshBackground)
            {
                IsBackground = true
            };
            t.Start();
        }

        /// <summary>
        /// Runs on a plain thread with no synchronization context, so the code after each await may
        /// continue on a thread-pool thread rather than this one.
        /// </summary>
        private async void refreshBackground()
        {
            // Stays true until RunAction below finishes, and is reset only if this run is still
            // the active one.
            Executing = true;

            // A new client per refresh; its identity is what the handlers compare against
            // _activeClient.
            IObvilixClient client = _serviceProvider.ClientFactory.CreateClient();
            // The active client is swapped and all four collections are cleared in one dispatcher
            // call. Any handler that runs afterwards sees the new client and empty indexes, and
            // handlers for the old client return early.
            await Application.Current.Dispatcher.InvokeAsync(
                () =>
                {
                    _activeClient = client;
                    Items.Clear();
                    dictServices.Clear();
                    Errors.Clear();
                    dictErrors.Clear();

                    // When the license disables the view, IsMainContentEnabled is left as it was.
                    if (!DisabledDueToLicense)
                    {
                        IsMainContentEnabled = true;
                    }
                });

            // One input dictionary per computer. The handlers read these same three keys back from
            // each event's InputParameters to attribute a result or error to a device.
            var parameters = new List<Dictionary<string, object>>();
            foreach (ConfigMgrObject c in _computers)
            {
                parameters.Add(
                    new Dictionary<string, object>()
                    {
                        { "ResourceID", c.ResourceID },
                        { "ComputerName", c.Name },
                        { "IPAddress", c.IpAddress }
                    });
            }

            // Handlers are attached before RunAction starts, so its first events reach them.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            client.ActionComplete += Client_ActionComplete;
            await client.RunAction(
                plugin: "Services",
                action: "ListServices",
                parameters: parameters
                );
            // If another refresh has replaced _activeClient meanwhile, that newer run owns
            // Executing and this one leaves it set.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// Groups failures by message text. The first device with a given message creates an Error
        /// row, and later ones are appended to its Devices. For example, three devices failing with
        /// the same message give one Errors entry listing three devices, while two different
        /// messages give two entries.
        /// </summary>
        private void Client_ActionError(
            object sender,
            ObvilixActionErrorEventArgs e
        )
        {
            // Invoke is synchronous, so the raising thread waits until the collections have been
            // updated on the UI thread.
            Application.Current.Dispatcher.Invoke(
                () =>
                {
                    // The check runs on the UI thread, where _activeClient is written, so a
                    // refresh that swapped the client before this call is seen here.
                    if (sender != _activeClient)
                    {
                        return;
                    }
                    string computername = e.InputParameters["ComputerName"] as string;
                    string ip = e.InputParameters["IPAddress"] as string;
                    // The 'as' casts yield null when a value has another runtime type; for
                    // example, a ResourceID boxed as int rather than uint becomes null.
                    uint? resourceid = e.InputParameters["ResourceID"] as uint?;

                    // getting domain is troublesome at the moment and will cause the error errors display to be wrong
                    // also if someone supplies just a name or just ip and off-network then ip/name will be empty
                    string domain = "";

                    // The exact message string is the grouping key, so messages that differ in any
                    // character, such as an embedded device name, land in separate entries.
                    if (dictErrors.ContainsKey(e.ErrorMessage))
                    {
                        dictErrors[e.ErrorMessage].Devices.Add(
                            new ErrorDevice
                            {
                                ComputerName = computername,
                                Domain = domain,
                                IP = ip,
                                ResourceID = resourceid
                            });
                    }
                    else
                    {
                        var error = new Error
                        {
                            ErrorMessage = e.ErrorMessage,
                            ErrorUrl = e.ErrorURL
                        };
                        error.Devices.Add(
                            new ErrorDevice
                            {
                                ComputerName = computername,
                                Domain = domain,
                                IP = ip,
                                ResourceID = resourceid
                            });
                        // Index and visible collection are updated together, so the next identical
                        // message takes the branch above.
                        dictErrors.Add(e.ErrorMessage, error);
                        Errors.Add(error);
                    }
                }
            );
        }

        /// <summary>
        /// Re-enables the main content when a run finishes, unless the license disables it. Unlike
        /// the other handlers it does not check the sender, so completion of any client it is
        /// attached to has this effect.
        /// </summary>
        private void Client_ActionComplete(
            object sender,
            ObvilixActionCompleteEventArgs e
        )
        {
            if (!DisabledDueToLicense)
            {
                IsMainContentEnabled = true;
            }
        }

        /// <summary>
        /// Builds the two-level grid: one InstalledService per distinct service name and one Device
        /// child per device reporting it. For example, Spooler reported by PC1 and PC2 gives one
        /// Spooler row with two children, and a later W32Time from PC1 adds a second top row.
        /// </summary>
        private void Client_ActionProgress(
            object sender,
            ObvilixActionProgressEventArgs e
        )
        {
            // The cast runs on the event thread; only the collection updates go through the
            // dispatcher.
            Win32_Service service = e.Result as Win32_Service;
            Application.Current.Dispatcher.Invoke(
                () =>
                {
                    if (sender != _activeClient)
                    {
                        return;
                    }
                    string computername = e.InputParameters["ComputerName"] as string;
                    string ip = e.InputParameters["IPAddress"] as string;
                    uint? resourceid = e.InputParameters["ResourceID"] as uint?;
                    // The name lookup decides whether this device joins an existing service row or
                    // starts a new one. Description and DisplayName come from the first device
                    // that reported the name.
                    if (dictServices.TryGetValue(service.Name, out InstalledService installedService))
                    {
                        // Parameters keeps the device's input dictionary with the row, and Parent
                        // links the child back to its service row.
                        installedService.Items.Add(
                            new Device(this)
                            {
                                ResourceID = resourceid,
                                ComputerName = computername,
                                IP = ip,
                                StartMode = service.StartMode,
                                Status = service.State,
                                Parent = installedService,
                                Parameters = e.InputParameters
                            }
                        );
                    }
                    else
                    {
                        var newService = new InstalledService(this)
                        {
                            Description = service.Description,
                            DisplayName = service.DisplayName,
                            Name = service.Name
                        };
                        newService.Items.Add(
                            new Device(this)
                            {
                                ResourceID = resourceid,
                                ComputerName = computername,
                                IP = ip,
                                StartMode = service.StartMode,
                                Status = service.State,
                                Parent = newService,
                                Parameters = e.InputParameters
                            }
                        );
                        // Because the name is indexed in the same dispatcher call that adds the
                        // row, later reports of the same service find it and add no duplicate row.
                        dictServices.Add(service.Name, newService);
                        Items.Add(newService);
                    }
                }
            );
        }

        /// <summary>
        /// Starts the service on every checked row whose recorded Status is not "Running". Rows
        /// with IsChecked false or null never count. The two sets only feed the label: checking
        /// Spooler on PC1 and PC2 and W32Time on PC1 gives three parameter entries but reads "2
        /// services on 2 devices".
        /// </summary>
        public async void startService()
        {
            var parameters = new List<Dictionary<string, object>>();
            HashSet<string> serviceNames = new HashSet<string>();
            HashSet<string> computerNames = new HashSet<string>();
            foreach (var item in Items)
            {
                // Items receives only InstalledService rows from the progress handler, so the cast
                // holds for rows built there.
                InstalledService service = (InstalledService)item;
                foreach (Device device in service.Items)
                {
                    // Status is compared with the exact string, so any other state text qualifies.
                    if (device.IsChecked == true && device.Status != "Running")
                    {
                        computerNames.Add(device.ComputerName);
                        serviceNames.Add(service.Name);
                        parameters.Add(
                            new Dictionary<string, object>()
                            {
                                { "ResourceID", device.ResourceID },
                                { "ComputerName", device.ComputerName },
                                { "IPAddress", device.IP },
                                { "ServiceName", service.Name }
                            });
                    }
                }
            }

            // When nothing qualified, no window is opened.
            if (parameters.Count == 0)
            {
                return;
            }

            // The results window is shown and awaited first, then given the action. Its results
            // appear in that window, not in this view's grid.
            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Start Service";
            twoGrid.TopLabel = "Triggering start service for " + serviceNames.Count + " services on " + computerNames.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();

            twoGrid.RunAction(
                plugin: "Services",
                action: "StartService",
                parameters: parameters
            );
        }

        /// <summary>
        /// Same flow as startService, but it skips rows already recorded as "Stopped", and its
        /// parameter dictionaries carry no ResourceID.
        /// </summary>
        private async void stopService()
        {
            var parameters = new List<Dictionary<string, object>>();
            HashSet<string> serviceNames = new HashSet<string>();
            HashSet<string> computerNames = new HashSet<string>();
            foreach (var item in Items)
            {
                InstalledService service = (InstalledService)item;
                foreach (Device device in service.Items)
                {
                    if (device.IsChecked == true && device.Status != "Stopped")
                    {
                        computerNames.Add(device.ComputerName);
                        serviceNames.Add(service.Name);
                        parameters.Add(
                            new Dictionary<string, object>()
                            {
                                { "ComputerName", device.ComputerName },
                                { "IPAddress", device.IP },
                                { "ServiceName", service.Name }
                            });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Stop Service";
            twoGrid.TopLabel = "Triggering stop service for " + serviceNames.Count + " services on " + computerNames.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();

            twoGrid.RunAction(
                plugin: "Services",
                action: "StopService",
                parameters: parameters
            );
        }

        /// <summary>
        /// Restart has no state filter. Every checked row is sent, whether or not the service is
        /// running.
        /// </summary>
        private async void restartService()
        {
            var parameters = new List<Dictionary<string, object>>();
            HashSet<string> serviceNames = new HashSet<string>();
            HashSet<string> computerNames = new HashSet<string>();
            foreach (var item in Items)
            {
                InstalledService service = (InstalledService)item;
                foreach (Device device in service.Items)
                {
                    if (device.IsChecked == true)
                    {
                        computerNames.Add(device.ComputerName);
                        serviceNames.Add(service.Name);
                        parameters.Add(
                            new Dictionary<string, object>()
                            {
                                { "ComputerName", device.ComputerName },
                                { "IPAddress", device.IP },
                                { "ServiceName", service.Name }
                            });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Restart Service";
            twoGrid.TopLabel = "Triggering service restart for " + serviceNames.Count + " services on " + computerNames.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();

            twoGrid.RunAction(
                plugin: "Services",
                action: "RestartService",
                parameters: parameters
            );
        }

        /// <summary>
        /// Sets start mode Auto on checked rows not already in that mode. The target mode travels
        /// in each parameter dictionary under StartMode, so one ChangeStartMode action serves all
        /// four start mode commands.
        /// </summary>
        private async void startAutomatic()
        {
            var parameters = new List<Dictionary<string, object>>();
            HashSet<string> serviceNames = new HashSet<string>();
            HashSet<string> computerNames = new HashSet<string>();
            foreach (var item in Items)
            {
                InstalledService service = (InstalledService)item;
                foreach (Device device in service.Items)
                {
                    // The comparison is by enum value, so a row in AutoDelayedStart differs from
                    // Auto and is sent.
                    if (device.IsChecked == true && device.StartMode != ServiceStartMode.Auto)
                    {
                        computerNames.Add(device.ComputerName);
                        serviceNames.Add(service.Name);
                        parameters.Add(
                            new Dictionary<string, object>()
                            {
                                { "ResourceID", device.ResourceID },
                                { "ComputerName", device.ComputerName },
                                { "IPAddress", device.IP },
                                { "ServiceName", service.Name },
                                { "StartMode", ServiceStartMode.Auto }
                            });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Set Service Start Mode Automatic";
            twoGrid.TopLabel = "Changing start mode for " + serviceNames.Count + " services on " + computerNames.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();

            twoGrid.RunAction(
                plugin: "Services",
                action: "ChangeStartMode",
                parameters: parameters
            );
        }

        /// <summary>
        /// Same as startAutomatic with AutoDelayedStart as the target. A row in plain Auto still
        /// qualifies, since the two are distinct values.
        /// </summary>
        private async void startAutomaticDelayedStart()
        {
            var parameters = new List<Dictionary<string, object>>();
            HashSet<string> serviceNames = new HashSet<string>();
            HashSet<string> computerNames = new HashSet<string>();
            foreach (var item in Items)
            {
                InstalledService service = (InstalledService)item;
                foreach (Device device in service.Items)
                {
                    if (device.IsChecked == true && device.StartMode != ServiceStartMode.AutoDelayedStart)
                    {
                        computerNames.Add(device.ComputerName);
                        serviceNames.Add(service.Name);
                        parameters.Add(
                            new Dictionary<string, object>()
                            {
                                { "ResourceID", device.ResourceID },
                                { "ComputerName", device.ComputerName },
                                { "IPAddress", device.IP },
                                { "ServiceName", service.Name },
                                { "StartMode", ServiceStartMode.AutoDelayedStart }
                            });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Set Service Start Mode Automatic (Delayed Start)";
            twoGrid.TopLabel = "Changing start mode for " + serviceNames.Count + " services on " + computerNames.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();

            twoGrid.RunAction(
                plugin: "Services",
                action: "ChangeStartMode",
                parameters: parameters
            );
        }

        /// <summary>
        /// Manual counterpart; rows already Manual are skipped.
        /// </summary>
        private async void startManual()
        {
            var parameters = new List<Dictionary<string, object>>();
            HashSet<string> serviceNames = new HashSet<string>();
            HashSet<string> computerNames = new HashSet<string>();
            foreach (var item in Items)
            {
                InstalledService service = (InstalledService)item;
                foreach (Device device in service.Items)
                {
                    if (device.IsChecked == true && device.StartMode != ServiceStartMode.Manual)
                    {
                        computerNames.Add(device.ComputerName);
                        serviceNames.Add(service.Name);
                        parameters.Add(
                            new Dictionary<string, object>()
                            {
                                { "ResourceID", device.ResourceID },
                                { "ComputerName", device.ComputerName },
                                { "IPAddress", device.IP },
                                { "ServiceName", service.Name },
                                { "StartMode", ServiceStartMode.Manual }
                            });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Set Service Start Mode Manual";
            twoGrid.TopLabel = "Changing start mode for " + serviceNames.Count + " services on " + computerNames.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();

            twoGrid.RunAction(
                plugin: "Services",
                action: "ChangeStartMode",
                parameters: parameters
            );
        }

        /// <summary>
        /// Disabled counterpart, bound to the menu entry labelled "Start Disabled"; rows already
        /// Disabled are skipped.
        /// </summary>
        private async void startDisabled()
        {
            var parameters = new List<Dictionary<string, object>>();
            HashSet<string> serviceNames = new HashSet<string>();
            HashSet<string> computerNames = new HashSet<string>();
            foreach (var item in Items)
            {
                InstalledService service = (InstalledService)item;
                foreach (Device device in service.Items)
                {
                    if (device.IsChecked == true && device.StartMode != ServiceStartMode.Disabled)
                    {
                        computerNames.Add(device.ComputerName);
                        serviceNames.Add(service.Name);
                        parameters.Add(
                            new Dictionary<string, object>()
                            {
                                { "ResourceID", device.ResourceID },
                                { "ComputerName", device.ComputerName },
                                { "IPAddress", device.IP },
                                { "ServiceName", service.Name },
                                { "StartMode", ServiceStartMode.Disabled }
                            });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Set Service Start Mode Disabled";
            twoGrid.TopLabel = "Changing start mode for " + serviceNames.Count + " services on " + computerNames.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();

            twoGrid.RunAction(
                plugin: "Services",
                action: "ChangeStartMode",
                parameters: parameters
            );
        }

        /// <summary>
        /// Exports every service row with its device children under the name "Services". OfType
        /// skips any item that is not an InstalledService.
        /// </summary>
        private void ExportToCsv()
        {
            CsvExporter.Export<InstalledService, Device>("Services", Items.OfType<InstalledService>());
        }
    }
}
