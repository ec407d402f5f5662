/*
 * Shows the user sessions found on a set of computers, with one parent row per user and a child
 * row per computer session, and can log off the checked sessions. Refresh starts a background
 * thread that clears old results on the UI thread, then runs the GetUserSessions action with one
 * parameter set per computer. Progress and error events are marshalled to the dispatcher, where
 * sessions are grouped through dictUserSessions and errors through dictErrors beside the bound
 * Items and Errors. Each refresh makes a new client and records it in _activeClient, so events
 * from an earlier run are ignored.
 */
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
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.LogOffSettings;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.UserSessions;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    internal class UserSessionsView : SystemInformationViewBase
    {

        public override ICommand RefreshCommand { get; }
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        /// <summary>
        /// Log Off goes into the first button group and Export CSV into the second; the computer
        /// count is handed to the base class.
        /// </summary>
        public UserSessionsView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "User Sessions";
            ImageResourceKey = "UserSessions";

            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Log Off", Command = new Command(logoff)
                }
            };

            Button2Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Export CSV", Command = new Command(ExportToCsv )
                }
            };

            RefreshCommand = new RelayCommand(Refresh);
        }
        /// <summary>
        /// Sets HasRefreshed and lets the base class refresh before the work moves to a background
        /// thread, so the caller returns at once.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            var thread = new Thread(refreshBackground) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Runs on the background thread, so changes to the bound collections and to _activeClient
        /// go through the dispatcher. The clear is awaited before RunAction, so no result of this
        /// run can land among the old rows.
        /// </summary>
        private async void refreshBackground()
        {
            Executing = true;
            var obvilixClient = _serviceProvider.ClientFactory.CreateClient();
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _activeClient = obvilixClient;
                Items.Clear();
                dictUserSessions.Clear();
                Errors.Clear();
                dictErrors.Clear();
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // Each computer gets one parameter set, and the handlers read the same three keys back
            // from InputParameters to tell which computer a result or error belongs to.
            var parameters = new List<Dictionary<string, object>>();

            foreach (var computer in _computers)
            {
                parameters.Add(new Dictionary<string, object>
                {
                    {"ComputerName", computer.Name},
                    {"IPAddress", computer.IpAddress },
                    {"ResourceID", computer.ResourceID }
                });
            }

            // Every client made by a refresh stays subscribed to these handlers, which is why each
            // handler compares its sender with _activeClient.
            obvilixClient.ActionProgress += Client_ActionProgress;
            obvilixClient.ActionError += Client_ActionError;
            obvilixClient.ActionComplete += Client_ActionComplete;
            await obvilixClient.RunAction("SystemInformation", "GetUserSessions", parameters);
            // Only the run that is still current clears Executing; if another refresh replaced the
            // client meanwhile, that newer run owns the flag.
            if (obvilixClient == _activeClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// Groups failures by error text: the first occurrence of a message creates an Error and
        /// adds it to Errors, and later ones only add another ErrorDevice to it. Domain is left as
        /// an empty string.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ipAddress = e.InputParameters["IPAddress"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?;
                var domain = "";

                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice { ComputerName = computerName, Domain = domain, IP = ipAddress, ResourceID = resourceId });
                    return;
                }

                var err = new Error
                {
                    ErrorMessage = e.ErrorMessage,
                    ErrorUrl = e.ErrorURL
                };

                err.Devices.Add(new ErrorDevice { ComputerName = computerName, Domain = domain, IP = ipAddress, ResourceID = resourceId });
                dictErrors.Add(e.ErrorMessage, err); Errors.Add(err);
            });
        }

        /// <summary>
        /// Re-enables the main content once the action finishes, unless the license disables it;
        /// Items and Executing are left as they are.
        /// </summary>
        private void Client_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            if (!DisabledDueToLicense)
            {
                IsMainContentEnabled = true;
            }
        }

        public static string GetUserKey(SessionInformation session)
        {
            return (session.Domain.Trim() + "\\" + session.UserName.Trim()).ToLower();
        }

        /// <summary>
        /// Keyed by GetUserKey, so each user has exactly one UserSession row in Items; it is
        /// cleared together with Items on refresh.
        /// </summary>
        private Dictionary<string, UserSession> dictUserSessions = new Dictionary<string, UserSession>();
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// The client of the latest refresh; the handlers compare each event's sender with it.
        /// </summary>
        private IObvilixClient _activeClient;
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {

            // Results that are not SessionInformation, or that carry no user name, are dropped
            // before any UI-thread work and add no row.
            if (!(e.Result is SessionInformation session))
            {
                return;
            }

            if (string.IsNullOrEmpty(session.UserName))
            {
                return;
            }

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ipAddress = e.InputParameters["IPAddress"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?;

                var sessionKey = GetUserKey(session);

                // Durations are measured against the CurrentTime sent with the session rather than
                // the local clock: a CurrentTime of 10:30 and a LogonTime of 08:00 give a
                // LogonDuration of 2:30. A missing time gives null, and DisconnectDuration is set
                // only for a session in the Disconnected state.
                var device = new UserSessions.Device(this)
                {
                    ResourceID = resourceId,
                    ComputerName = computerName,
                    IP = ipAddress,
                    SessionId = session.SessionId,
                    Client = session.Client,
                    Server = session.Server,
                    ConnectionState = session.ConnectionState,
                    LogonDuration = session.LogonTime != null ? (session.CurrentTime.Value - session.LogonTime.GetValueOrDefault()) : default(TimeSpan?),
                    IdleDuration = session.LastInputTime != null ? (session.CurrentTime.Value - session.LastInputTime.GetValueOrDefault()) : default(TimeSpan?),
                    DisconnectDuration = (session.DisconnectTime != null && session.ConnectionState == SessionState.Disconnected) ? (session.CurrentTime.Value - session.DisconnectTime.GetValueOrDefault()) : default(TimeSpan?),
                    CurrentTime = session.CurrentTime,
                    WinStationName = session.WinStationName,
                    Parameters = e.InputParameters
                };


                // A further session for the same key, for example on another computer, joins the
                // existing parent, and that Items change raises the parent's Devices count.
                if(dictUserSessions.TryGetValue(sessionKey, out var existingUserSession))
                {
                    device.Parent = existingUserSession;
                    existingUserSession.Items.Add(device);
                }
                else
                {
                    // The first session for a key creates the parent row, which is registered in
                    // dictUserSessions before it is shown in Items.
                    var userSession = new UserSession(this)
                    {
                        Key = sessionKey,
                        Username = session.UserName,
                        Domain = session.Domain,
                    };

                    device.Parent = userSession;
                    userSession.Items.Add(device);

                    dictUserSessions.Add(sessionKey, userSession);
                    Items.Add(userSession);
                }
            });
        }

        /// <summary>
        /// Asks for notification settings and, on confirm, sends one log-off request per checked
        /// device row, with the same settings in every request.
        /// </summary>
        public async void logoff()
        {
            var dialog = new LogOffSettings.LogOffSettings();
            var viewModel = new LogOffSettingsViewModel("Log Off User Sessions", "Configure the user notifications settings:");
            dialog.DataContext = viewModel;
            if (dialog.ShowDialog() == true)
            {
                var parameters = new List<Dictionary<string, object>>();

                // These sets only feed the summary label, counting distinct user keys and distinct
                // computer names. Checked rows for user a on PC1 and PC2 and for user b on PC1
                // give "2 user sessions on 2 devices" but 3 requests.
                var selectedSessions = new HashSet<string>();
                var selectedDevices = new HashSet<string>();

                foreach (var userSession in Items.OfType<UserSession>())
                {
                    foreach (var device in userSession.Items.OfType<UserSessions.Device>())
                    {

                        // Only child device rows are read for selection; the parent row's own
                        // check state is not consulted here.
                        if (device.IsChecked == true)
                        {
                            selectedDevices.Add(device.ComputerName);
                            selectedSessions.Add(userSession.Key);
                            parameters.Add(
                                new Dictionary<string, object>
                                {
                                    {"ComputerName", device.ComputerName},
                                    {"IPAddress", device.IP },
                                    {"SessionId", device.SessionId },
                                    {"PromptUser", viewModel.PromptUser},
                                    {"AllowUserCancel",viewModel.AllowUserCancel},
                                    {"WaitForResponseTime",viewModel.Delay},
                                    {"Message",viewModel.Message}
                                }
                                ) ;
                        }
                    }
                }



                ITwoGridResultsDeviceView twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
                twoGrid.Title = "Logoff User Session";
                twoGrid.TopLabel = "Logoff " + selectedSessions.Count.ToString() + " user sessions on " + selectedDevices.Count.ToString() + " devices";
                twoGrid.SmsProvider = _smsProvider;
                twoGrid.SiteCode = _siteCode;
                // The results window is shown and awaited before the action is started on it.
                await twoGrid.Show();

                twoGrid.RunAction("SystemInformation", "LogOffUserSession", parameters);
            }
        }

        /// <summary>
        /// Writes each UserSession row together with its Device children to CSV under the name
        /// UserSessions.
        /// </summary>
        private void ExportToCsv()
        {
            CsvExporter.Export<UserSessions.UserSession, UserSessions.Device>("UserSessions", Items.OfType<UserSessions.UserSession>());
        }
    }
}
