/*
 * Shows the applications of one chosen user context across a set of ConfigMgr computers as a tab,
 * mirroring the selected user view model's Applications and Errors into the base view's Items and
 * Errors. The view starts with a device entry and a current-user entry. On its first refresh, a
 * background thread asks the SystemInformation plugin for logged-in users and adds one entry per
 * distinct SID. Failed lookups are grouped by error message into Errors. Selecting a user swaps
 * the change handlers, copies that user's current data and triggers its first refresh; Install and
 * Uninstall forward to the selected user.
 */
using Plugin.Device.ClientTools.RemoteSoftwareCenter;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obvilix.Analytics;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Applications
{
    internal class ApplicationsView : RemoteSoftwareCenterViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        public ObservableCollection<IApplicationUserViewModel> Users { get; set; } =
            new ObservableCollection<IApplicationUserViewModel>();

        /// <summary>
        /// Logged-in users keyed by SID, so a user reported by several computers gets a single
        /// entry in Users.
        /// </summary>
        private readonly Dictionary<string, ApplicationUserViewModel> _dictUsers =
            new Dictionary<string, ApplicationUserViewModel>();
        /// <summary>
        /// Errors from the logged-in users query keyed by message text, so every device failing
        /// with the same message is grouped under one Error.
        /// </summary>
        private readonly Dictionary<string, Error> _dictErrors = new Dictionary<string, Error>();
        private IApplicationUserViewModel _selectedUser;

        public IApplicationUserViewModel SelectedUser
        {
            get => _selectedUser;
            // The handlers are detached from the previous user before swapping, so its later
            // changes no longer reach Items and Errors.
            set
            {
                if (_selectedUser != null)
                {
                    _selectedUser.Applications.CollectionChanged -= Applications_CollectionChanged;
                    _selectedUser.Errors.CollectionChanged -= Errors_CollectionChanged;
                }

                _selectedUser = value;

                Items.Clear();
                Errors.Clear();

                if (_selectedUser != null)
                {
                    foreach (var app in _selectedUser.Applications)
                    {
                        Items.Add(app);
                    }

                    foreach (var error in _selectedUser.Errors)
                    {
                        Errors.Add(error);
                    }

                    _selectedUser.Applications.CollectionChanged += Applications_CollectionChanged;
                    _selectedUser.Errors.CollectionChanged += Errors_CollectionChanged;

                    // A user is refreshed only the first time it is selected; selecting it again
                    // just reuses the collections it already filled.
                    if (!_selectedUser.HasRefreshed)
                        _selectedUser.Refresh();
                }

                NotifyPropertyChanged("SelectedUser");

                // Both buttons' CanExecute depends on the type of SelectedUser, so each command is
                // told to re-query it; the cast relies on the commands created in the constructor
                // being RelayCommands.
                foreach (var button1Command in Button1Commands)
                {
                    ((RelayCommand)button1Command.Command).NotifyCanExecuteChanged();
                }

                foreach (var button2Command in Button2Commands)
                {
                    ((RelayCommand)button2Command.Command).NotifyCanExecuteChanged();
                }
            }
        }

        private List<string> _itemsFound = new List<string>();

        public List<string> ItemsFound
        {
            get => _itemsFound;
            set => SetProperty(ref _itemsFound, value);
        }

        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// Sets up the tab name, the user picker and the two buttons, then adds the fixed device
        /// and current-user entries before selecting the first one.
        /// </summary>
        public ApplicationsView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers,
            string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus,
            IAnalyticsClient analyticsClient) : base(
            smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "Applications";
            ImageResourceKey = "ApplicationsIcon";

            // Custom control within the content
            CustomControl = new UserPickerControl
            {
                DataContext = this
            };

            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Install",
                    Command = new RelayCommand(Install, ButtonEnabled)
                }
            };
            Button2Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Uninstall",
                    Command = new RelayCommand(Uninstall, ButtonEnabled)
                }
            };

            Users.Add(new ApplicationUserDeviceViewModel(serviceProvider, _computers, _siteCode, smsProvider, this));
            Users.Add(new ApplicationUserCurrentViewModel(serviceProvider, _computers, _siteCode, smsProvider, this));
            // Assigning through the property runs its setter, so Items and Errors are filled and
            // the device entry is refreshed during construction.
            SelectedUser = Users[0];

            RefreshCommand = new RelayCommand(Refresh);
        }

        /// <summary>
        /// Install and Uninstall are enabled only for the device-level entry; the current-user
        /// entry and the per-SID entries disable both buttons.
        /// </summary>
        private bool ButtonEnabled()
        {
            return SelectedUser is ApplicationUserDeviceViewModel;
        }

        /// <summary>
        /// Applies the added and removed items to Items; a Replace carries both lists, so the old
        /// application is removed and the new one is added.
        /// </summary>
        private void Applications_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (DeployedApplication item in e.NewItems)
                {
                    Items.Add(item);
                }
            }

            if (e.OldItems != null)
            {
                foreach (DeployedApplication item in e.OldItems)
                {
                    Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Does the same for Errors; it is internal, so other code in the assembly can subscribe it
        /// as well.
        /// </summary>
        internal void Errors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Error item in e.NewItems)
                {
                    Errors.Add(item);
                }
            }

            if (e.OldItems != null)
            {
                foreach (Error item in e.OldItems)
                {
                    Errors.Remove(item);
                }
            }
        }

        /// <summary>
        /// The first call runs the base refresh and starts user discovery once. Later calls only
        /// clear the shown lists and refresh the selected user, so the user list is not rebuilt.
        /// </summary>
        public override void Refresh()
        {
            if (!HasRefreshed)
            {
                base.Refresh();
                HasRefreshed = true;

                // Running on a background thread keeps the awaited plugin call off the UI thread.
                // IsBackground stops this thread from keeping the process alive.
                new Thread(RefreshBackground) { IsBackground = true }.Start();
            }
            else
            {
                Items.Clear();
                Errors.Clear();

                SelectedUser?.Refresh();
            }
        }

        /// <summary>
        /// Any exception thrown inside the try, including one from the awaited RunAction, is
        /// swallowed by the catch below, so a failed discovery leaves Users with whatever entries
        /// were added so far.
        /// </summary>
        private async void RefreshBackground()
        {
            try
            {
                _dictUsers.Clear();
                Errors.Clear();

                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }

                var client = _serviceProvider.ClientFactory.CreateClient();
                // One parameter dictionary is built per computer, so the action runs per computer
                // and each result carries its own inputs back for error reporting.
                List<Dictionary<string, object>> parameterList = new List<Dictionary<string, object>>();
                foreach (var computer in _computers)
                {
                    parameterList.Add(new Dictionary<string, object>
                    {
                        { "ComputerName", computer.Name }, { "IPAddress", computer.IpAddress }
                    });
                }

                foreach (var user in await client.RunAction("SystemInformation", "GetLoggedInUsers", parameterList))
                {
                    if (user.Result.IsSuccessful)
                    {
                        var loggedInuser = user.Result.Result as LoggedInUser;
                        // A SID already seen on another computer is skipped.
                        if (!_dictUsers.ContainsKey(loggedInuser.Sid))
                        {
                            // Users and _dictUsers are changed on the dispatcher thread because
                            // Users is bound to the picker control.
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                _dictUsers.Add(loggedInuser.Sid,
                                    new ApplicationUserViewModel(_serviceProvider, _computers, _siteCode,
                                        _smsProvider, loggedInuser.Sid, loggedInuser.Domain, loggedInuser.Username,
                                        this));
                                Users.Add(_dictUsers[loggedInuser.Sid]);
                            });
                        }
                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            user.InputParameters.TryGetValue("ComputerName", out var cName);
                            var computerName = cName as string;
                            user.InputParameters.TryGetValue("IPAddress", out var ipA);
                            var ip = ipA as string;
                            var domain = "";
                            // The parameter dictionaries built above carry no ResourceID key, so
                            // for those inputs resourceId comes out null.
                            user.InputParameters.TryGetValue("ResourceID", out var rId);
                            var resourceId = rId as uint?;
                            var device = new ErrorDevice
                                { ComputerName = computerName, Domain = domain, IP = ip, ResourceID = resourceId };

                            // For example, if PC1 and PC2 both fail with the same message, one
                            // Error holds both devices; a second PC1 result with that message is
                            // not added again.
                            if (_dictErrors.ContainsKey(user.Result.ErrorMessage))
                            {
                                if (!_dictErrors[user.Result.ErrorMessage].Devices.Any(d => d.ComputerName == device.ComputerName))
                                {
                                    _dictErrors[user.Result.ErrorMessage].Devices.Add(device);
                                }
                            }
                            else
                            {
                                var error = new Error { ErrorMessage = user.Result.ErrorMessage, ErrorUrl = user.Result.ErrorUrl };
                                error.Devices.Add(device);
                                _dictErrors.Add(user.Result.ErrorMessage, error);

                                // The new Error is added unless Errors already has an entry with
                                // this message whose first device is this computer.
                                if (Errors.FirstOrDefault(e => e.ErrorMessage == error.ErrorMessage && e.Devices[0].ComputerName == computerName) == null)
                                {
                                    Errors.Add(error);
                                }
                            }

                            // Each failing computer name is recorded only once.
                            if (!ItemsFound.Contains(computerName))
                            {
                                ItemsFound.Add(computerName);
                            }
                        });
                    }
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// Reachable only when ButtonEnabled is true, so in practice this forwards to the device
        /// entry.
        /// </summary>
        private void Install()
        {
            SelectedUser?.Install();
        }

        private void Uninstall()
        {
            SelectedUser?.Uninstall();
        }
    }
}
