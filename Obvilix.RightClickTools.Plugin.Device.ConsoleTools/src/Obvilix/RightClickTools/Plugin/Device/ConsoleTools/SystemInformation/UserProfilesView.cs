/*
 * Shows, per user profile, the devices where that profile exists, and lets the user delete
 * profiles, fetch profile sizes and export the list as CSV. Refresh starts a background thread
 * that creates a fresh client, records it as the active client, clears the grid and its lookup
 * tables, and runs GetUserProfiles for every device. Progress and error events come back for each
 * device and are applied on the UI dispatcher. Events from any client other than the active one
 * are dropped, so a newer refresh discards late results from an older one. Each profile is a
 * parent row keyed by user name and SID, with one child row per device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.DataStructures;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.RightClickTools.Plugins.Filesystem.Abstractions;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using System.Windows.Input;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Common;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Common.Extensions;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    internal class UserProfilesView : global::Plugin.Device.ConsoleTools.SystemInformation.SystemInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;
        /// <summary>
        /// Lookup from the "UserName:SID" key to the parent row already in Items, so results for
        /// the same profile on different devices land under one row. It is cleared together with
        /// Items and must stay in step with it.
        /// </summary>
        private readonly Dictionary<string, UserProfiles.UserProfile> dictUserProfiles = new Dictionary<string, UserProfiles.UserProfile>();
        /// <summary>
        /// Groups failing devices by error message text, so each distinct message appears once in
        /// Errors with its devices listed beneath it.
        /// </summary>
        private readonly Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Client of the latest refresh; the event handlers and the end of refreshBackground
        /// compare against it to ignore superseded runs.
        /// </summary>
        private IObvilixClient _activeClient;

        /// <summary>
        /// The device count is passed to the base class along with the license status.
        /// </summary>
        public UserProfilesView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, Analytics.IAnalyticsClient analyticsClient) 
            : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "User Profiles";
            ImageResourceKey = "UserIcon";
            this.Button1Commands = new List<IButtonCommand>()
            {
                 new ButtonCommand()
                 {
                     Name = "Delete",
                     Command = new Obvilix.Windows.Input.Command(this.delete, true)
                 }
            };
            this.Button2Commands = new List<IButtonCommand>()
            {
                 new ButtonCommand()
                 {
                     Name = "Get User Profile Size",
                     Command = new Obvilix.Windows.Input.Command(this.GetUserProfileSizes, true)
                 }
            };
            // The CSV export button is hosted in CustomControl, whose DataContext is this view.
            var timer = new System.Windows.Controls.Button()
            {
                Content = "Export CSV",
                Width = 120
            };
            timer.Command = new Obvilix.Windows.Input.Command(this.ExportToCsv, true);

            CustomControl = new System.Windows.Controls.UserControl()
            {
                Content = timer
            };
            CustomControl.DataContext = this;

            RefreshCommand = new RelayCommand(this.Refresh);
        }

        /// <summary>
        /// Builds one parameter set for each checked device row, carrying that profile's SID, and
        /// counts distinct profile keys and computer names for the label. Example: profile A
        /// checked on PC1 and PC2 and profile B on PC1 give three parameter sets and "2 user
        /// profiles on 2 devices". With nothing checked, the window still opens showing 0 and 0.
        /// The window is shown before RunAction is called, and RunAction is not awaited.
        /// </summary>
        public async void delete()
        {
            var parameters = new List<Dictionary<string, object>>();

            var distictUsers = new HashSet<string>();
            var distictComputers = new HashSet<string>();

            foreach (UserProfiles.UserProfile userProfile in Items)
            {
                foreach (UserProfiles.Device computer in userProfile.Items)
                {
                    if (computer.IsChecked == true)
                    {
                        distictComputers.Add(computer.ComputerName);
                        distictUsers.Add(userProfile.Key);
                        parameters.Add(new Dictionary<string, object> { { "ResourceID", computer.ResourceID }, { "ComputerName", computer.ComputerName }, { "IPAddress", computer.IP }, { "Sid", userProfile.SID } });
                    }
                }
            }


            ITwoGridResultsDeviceView window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.Title = "Delete User Profile";
            window.TopLabel = "Delete user profile for " + distictUsers.Count.ToString() + " user profiles on " + distictComputers.Count.ToString() + " devices";
            window.SmsProvider = _smsProvider;
            window.SiteCode = _siteCode;
            await window.Show();
            window.RunAction("SystemInformation", "DeleteProfile", parameters);
        }

        public override System.Windows.Input.ICommand RefreshCommand { get; }

        /// <summary>
        /// The query runs on a background thread so the UI stays responsive. IsBackground means
        /// this thread does not keep the process alive on exit.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            var workerThread = new Thread(refreshBackground);
            workerThread.IsBackground = true;
            workerThread.Start();
        }

        /// <summary>
        /// A new client is made for every refresh. The active client is set and the collections are
        /// cleared in the same dispatcher call, so no stale event can reach the emptied grid. The
        /// handlers are attached before RunAction so no early event is missed.
        /// </summary>
        private async void refreshBackground()
        {
            Executing = true;

            var client = _serviceProvider.ClientFactory.CreateClient() as IObvilixClient;
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictUserProfiles.Clear();
                Errors.Clear();
                dictErrors.Clear();

                if (!DisabledDueToLicense)
                    IsMainContentEnabled = true;
            });

            var devicesToRunAction = new List<Dictionary<string, object>>();
            foreach (var comp in _computers)
            {
                // One input set per computer; its ComputerName, IPAddress and ResourceID come back
                // in each event's InputParameters and identify the row.
                devicesToRunAction.Add(new Dictionary<string, object> { { "ResourceID", comp.ResourceID }, { "ComputerName", comp.Name }, { "IPAddress", comp.IpAddress } });
            }

            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            client.ActionComplete += Client_ActionComplete;

            await client.RunAction("SystemInformation", "GetUserProfiles", devicesToRunAction);

            // Only the active client may clear the busy flag; if a newer refresh started
            // meanwhile, the older run finishing leaves Executing as the newer run set it.
            if (client == _activeClient)
                Executing = false;
        }

        /// <summary>
        /// Runs synchronously on the dispatcher because dictErrors and Errors are UI-bound.
        /// Example: two devices failing with the same message yield one Error holding two
        /// ErrorDevice entries. Domain is always left empty here.
        /// </summary>
        void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                    return;
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceID = e.InputParameters["ResourceID"] as uint?;

                var domain = string.Empty;

                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice() { ComputerName = computerName, Domain = domain, IP = ip, ResourceID = resourceID });
                }
                else
                {
                    var error = new Error() { ErrorMessage = e.ErrorMessage, ErrorUrl = e.ErrorURL };
                    error.Devices.Add(new ErrorDevice() { ComputerName = computerName, Domain = domain, IP = ip, ResourceID = resourceID });
                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
            });
        }

        /// <summary>
        /// Re-enables the main content unless the license has disabled it.
        /// </summary>
        void Client_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            if (!DisabledDueToLicense)
                IsMainContentEnabled = true;
        }

        /// <summary>
        /// The two overloads build the same "UserName:SID" form from the raw result type and from
        /// the grid row type, so lookups and Key values match.
        /// </summary>
        public static string GetUserProfileKey(UserProfile profile) => profile.UserName + ":" + profile.SID;

        public static string GetUserProfileKey(UserProfiles.UserProfile profile) => profile.Username + ":" + profile.SID;

        /// <summary>
        /// Each progress event carries one profile found on one device. If its key already exists,
        /// a device row is added under the existing parent; otherwise a new parent is created,
        /// indexed in dictUserProfiles and appended to Items. Loaded becomes null when the text is
        /// empty; otherwise it must parse with bool.Parse. ProfileSize starts as "Not Loaded" until
        /// sizes are requested.
        /// </summary>
        void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var userProfile = e.Result as UserProfile;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                    return;
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceID = e.InputParameters["ResourceID"] as uint?;

                if (dictUserProfiles.TryGetValue(GetUserProfileKey(userProfile), out UserProfiles.UserProfile profile))
                {
                    var device = new UserProfiles.Device(this) { ResourceID = resourceID, ComputerName = computerName, IP = ip, InRegistry = userProfile.InRegistry, InWMI = userProfile.InWMI, LastUsed = userProfile.LastUsed };
                    device.Loaded = string.IsNullOrEmpty(userProfile.Loaded) ? (bool?)null : bool.Parse(userProfile.Loaded);
                    device.ProfilePath = userProfile.ProfilePath;
                    device.ProfilePathExists = userProfile.ProfilePathExists;
                    device.ProfileSize = "Not Loaded";
                    device.Parent = profile;
                    device.Parameters = e.InputParameters;
                    profile.Items.Add(device);
                }
                else
                {
                    profile = new UserProfiles.UserProfile(this)
                    {
                        SID = userProfile.SID,
                        Username = userProfile.UserName,
                        Key = GetUserProfileKey(userProfile)
                    };
                    
                    var device = new UserProfiles.Device(this) { ResourceID = resourceID, ComputerName = computerName, IP = ip, InRegistry = userProfile.InRegistry, InWMI = userProfile.InWMI, LastUsed = userProfile.LastUsed };
                    device.Loaded = string.IsNullOrEmpty(userProfile.Loaded) ? (bool?)null : bool.Parse(userProfile.Loaded);
                    device.ProfilePath = userProfile.ProfilePath;
                    device.ProfilePathExists = userProfile.ProfilePathExists;
                    device.ProfileSize = "Not Loaded";
                    device.Parent = profile;
                    device.Parameters = e.InputParameters;

                    profile.Items.Add(device);
                    dictUserProfiles.Add(GetUserProfileKey(userProfile), profile);
                    Items.Add(profile);
                }
            });
        }

        /// <summary>
        /// Uses its own client rather than _activeClient, so its results raise nothing through the
        /// handlers above. Only the first result is inspected: a UserProfileSize becomes readable
        /// text, a null result becomes "No data available", and any other type an error message.
        /// With no results it returns an empty string.
        /// </summary>
        Task<string> GetUserProfileSize(string computerName, string profilePath)
        {
            return Task.Run<string>(async () =>
            {
                var client = _serviceProvider.ClientFactory.CreateClient() as IObvilixClient;
                var devices = new List<Dictionary<string, object>>
                        {
                            new Dictionary<string, object> { { "ComputerName", computerName }, { "ProfilePath", profilePath } }
                        };
                var results = await client.RunAction("SystemInformation", "GetUserProfileSize", devices);

                foreach (var item in results)
                {
                    if (item.Result?.Result is UserProfileSize userProfileSize)
                    {
                        return userProfileSize.SizeInBytes.ToHumanReadableSize();
                    }
                    else if (item.Result?.Result == null)
                    {
                        return "No data available";
                    }
                    else
                    {
                        return "Error retrieving profile size";
                    }
                }

                return string.Empty;
            });
        }

        /// <summary>
        /// Starts one task per checked device row across all profiles, and all run in parallel.
        /// Each row is marked "Loading" first, and its final text is written back through the
        /// dispatcher. Rows that are not checked keep their current size text.
        /// </summary>
        private async void GetUserProfileSizes()
        {
            var tasks = new List<Task>();
            foreach (UserProfiles.UserProfile userProfile in Items)
            {
                tasks.AddRange(
                       from UserProfiles.Device device in userProfile.Items.Cast<UserProfiles.Device>().Where((UserProfiles.Device device) => device.IsChecked == true)
                       select Task.Run(async () =>
                {
                    device.ProfileSize = "Loading";
                    var size = await GetUserProfileSize(device.ComputerName, device.ProfilePath);
                    string profileSize = size;
                    await Application.Current.Dispatcher.InvokeAsync(() =>
                    {
                        device.ProfileSize = profileSize;
                    });
                }));
            }

            await Task.WhenAll(tasks);
        }

        /// <summary>
        /// OfType drops any Items entry that is not a profile row, and each profile is exported
        /// with its device rows under the name "UserProfiles".
        /// </summary>
        private void ExportToCsv()
        {
           global::Plugin.Device.ConsoleTools.SystemInformation.CsvExporter.Export<UserProfiles.UserProfile, UserProfiles.Device>("UserProfiles", Items.OfType<UserProfiles.UserProfile>());
        }
    }
}
