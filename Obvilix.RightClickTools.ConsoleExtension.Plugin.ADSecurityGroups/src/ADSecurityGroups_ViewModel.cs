/*
 * View model for one account's security groups window. On construction it checks permissions to
 * decide which commands are enabled. It then loads the account's primary group and streams its
 * recursive group membership into separate lists of direct and nested groups. Adding opens the add
 * dialog with its own view model. Removing takes the groups selected through
 * SelectedDirectGroupsChanged, confirms, and sends one "RemoveAccountFromGroup" call for all of
 * them. Background threads do the directory work, and every collection change and message box is
 * marshalled to the application dispatcher.
 */
using Obvilix.Core.ConsoleExtension.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using Obvilix.Windows.Input;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups
{
    public class ADSecurityGroups_ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for PrimaryGroup, the only property in this class that raises
        /// PropertyChanged.
        /// </summary>
        private ADGroup _primaryGroup;
        private IObvilixClientFactory _clientFactory;
        /// <summary>
        /// Queried on every refresh to decide whether the add and remove commands can execute.
        /// </summary>
        private readonly IPermissionService _permissionService;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public Command RemoveFromGroup { get; set; }

        public Command Refresh { get; set; }

        public Command AddToGroup { get; set; }

        public Command SelectedDirectGroupsChanged { get; set; }

        public ObservableCollection<ActiveDirectoryGroup> DirectGroups { get; set; }

        public ObservableCollection<ActiveDirectoryGroup> NestedGroups { get; set; }

        /// <summary>
        /// Copy of the direct-group selection reported by the view; removal acts on these groups.
        /// </summary>
        public IList<ActiveDirectoryGroup> SelectedDirectGroups { get; set; }

        public IList<string> SuccessfulGroupRemovals { get; set; }

        public string Title { get; set; }

        public string Account { get; set; }

        public string Domain { get; set; }

        public ADGroup PrimaryGroup
        {
            get { return this._primaryGroup; }
            set
            {
                this._primaryGroup = value;
                this.OnPropertyChanged("PrimaryGroup");
            }
        }

        public ADSecurityGroups_ViewModel(string account, string domain, IObvilixClientFactory clientFactory, IPermissionService permissionService)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;

            DirectGroups = new ObservableCollection<ActiveDirectoryGroup>();
            NestedGroups = new ObservableCollection<ActiveDirectoryGroup>();
            SuccessfulGroupRemovals = new List<string>();
            SelectedDirectGroups = new List<ActiveDirectoryGroup>();

            Account = account;
            Domain = domain;
            // e.g. account "PC01" gives the title "PC01 - Security Groups".
            Title = account + " - Security Groups";

            Refresh = new Command(refresh);
            AddToGroup = new Command(addToGroup);
            RemoveFromGroup = new Command(removeFromGroup);
            SelectedDirectGroupsChanged = new Command(selectedDirectGroupsChanged);

            // Loading starts as soon as the view model is built, before the caller assigns it to a
            // window.
            refresh();

        }

        private void addToGroup()
        {
            // The add window is created on the dispatcher and shown non-modally, with a new view
            // model for the same account, domain and client factory.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                ADSecurityGroups_Add addWindow = new ADSecurityGroups_Add();
                addWindow.DataContext = new ADSecurityGroupsAdd_ViewModel(Account, Domain, _clientFactory);
                addWindow.Show();
            }));
        }

        private void removeFromGroup()
        {
            Thread backgroundThread = new Thread(removeFromGroupBackgroundThread);
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        private async void removeFromGroupBackgroundThread()
        {
            List<string> successfulGroups = new List<string>();
            List<string> unsuccessfulGroups = new List<string>();

            string groupNames = "";

            foreach (var group in SelectedDirectGroups)
            {
                groupNames += group.Name + "\r\n";
            }

            var result = MessageBoxResult.No;

            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The question is asked on the dispatcher, and the answer is copied out so the
                // background thread can stop when it is No.
                result = MessageBox.Show("Do you want to remove this account from these groups:\r\n" + groupNames, "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Question);
            }));

            if (result == MessageBoxResult.No)
            {
                return;
            }

            SuccessfulGroupRemovals.Clear();

            var actionParameters = new List<Dictionary<string, object>>();
            foreach (var group in SelectedDirectGroups)
            {
                // Groups are passed here by name, not by distinguished name as in the add dialog,
                // so the summary lists group names.
                actionParameters.Add(new Dictionary<string, object>() { { "SamAccountName", Account },
                        { "Group", group.Name },
                        { "Domain", Domain }
                    });
            }

            var obvilixClient = _clientFactory.CreateClient();

            try
            {
                var results = await obvilixClient.RunAction("ActiveDirectory", "RemoveAccountFromGroup", actionParameters);

                // Each envelope's echoed "Group" value sorts it into the success or failure list.
                foreach (Core.DataStructures.ObvilixResultEnvelope item in results)
                {
                    if (item.Result.IsSuccessful)
                    {
                        successfulGroups.Add(((Dictionary<string, object>)item.InputParameters)["Group"]?.ToString());
                    }
                    else
                    {
                        unsuccessfulGroups.Add(((Dictionary<string, object>)item.InputParameters)["Group"]?.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    return MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                });
                return;
            }

            string message = "";
            string header = "";

            // Successes and failures are combined in one box. E.g. 2 removed and 1 failed gives
            // both lists under the header "Unsuccessful", while all succeeding gives "Successful".
            if (successfulGroups.Count > 0)
            {
                message = "Successfully removed the account from these groups:" + Environment.NewLine + string.Join(Environment.NewLine, successfulGroups);
                header = "Successful";
            }

            if (unsuccessfulGroups.Count > 0)
            {
                if (!string.IsNullOrEmpty(message))
                {
                    message += Environment.NewLine;
                }

                message += "Failed to removed the account from these groups:" + Environment.NewLine + string.Join(Environment.NewLine, unsuccessfulGroups);
                header = "Unsuccessful";
            }

            // The message stays empty only when the results held no envelopes, and then no box is
            // shown.
            if (!string.IsNullOrEmpty(message))
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    return MessageBox.Show(message, header, MessageBoxButton.OK);
                });
            }
        }

        private void selectedDirectGroupsChanged(object parameter)
        {
            // The view passes its selection as an IList of ActiveDirectoryGroup, and it is copied
            // for the removal thread to read.
            var groups = parameter as System.Collections.IList;
            SelectedDirectGroups.Clear();
            foreach (ActiveDirectoryGroup item in groups)
            {
                SelectedDirectGroups.Add(item);
            }
        }

        private void refresh()
        {
            // The lists are cleared and PrimaryGroup is reset to an empty ADGroup on the
            // dispatcher before loading, so a repeated refresh starts from empty lists.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                DirectGroups.Clear();
                NestedGroups.Clear();
                PrimaryGroup = new ADGroup();
            }));

            Thread backgroundThread = new Thread(refreshBackgroundThread);
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        private async void refreshBackgroundThread()
        {

            var actionParameters = new List<Dictionary<string, object>>();

            actionParameters.Add(new Dictionary<string, object>() { { "SamAccountName", Account },
                        { "Domain", Domain }
                    });

            var primaryGroupClient = _clientFactory.CreateClient();

            // Both permission checks finish before any directory call, and their results set the
            // add and remove commands' CanExecute on each refresh.
            bool addToGroupPermission = await _permissionService.UserHasPermission("ActiveDirectory", "AddAccountToGroup");
            bool removeFromGroupPermission = await _permissionService.UserHasPermission("ActiveDirectory", "RemoveAccountFromGroup");

            // Enable/Disable actions
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                AddToGroup.CanExecute = addToGroupPermission;
                RemoveFromGroup.CanExecute = removeFromGroupPermission;
            }));

            // Get Primary Group...
            try
            {
                // The primary group is fetched first because Client_ActionProgress compares each
                // membership against PrimaryGroup to leave it out of the lists.
                var results = await primaryGroupClient.RunAction("ActiveDirectory", "GetPrimaryGroupForAccount", actionParameters);

                foreach (Core.DataStructures.ObvilixResultEnvelope item in results)
                {
                    if (item.Result.IsSuccessful)
                    {
                        // If several successful envelopes arrive, the last one wins; a result that
                        // is not an ADGroup sets PrimaryGroup to null.
                        PrimaryGroup = item.Result.Result as ADGroup;
                    }
                    else
                    {
                        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                        {
                            return MessageBox.Show("Error: " + item.Result.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    return MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                });
                // A failure here ends the refresh, so the group lists stay empty.
                return;
            }

            // Populate group lists...
            actionParameters = new List<Dictionary<string, object>>();

            // Recurse is set to true so nested memberships are requested too; they arrive as
            // ADGroupHierarchy items through ActionProgress rather than from RunAction's return
            // value.
            actionParameters.Add(new Dictionary<string, object>() { { "SamAccountName", Account },
                        { "Domain", Domain },
                        { "Recurse", true }
                    });

            var allGroupsClient = _clientFactory.CreateClient();
            allGroupsClient.ActionProgress += Client_ActionProgress;
            allGroupsClient.ActionError += Client_ActionError;

            try
            {
                await allGroupsClient.RunAction("ActiveDirectory", "GetAccountGroupMembership", actionParameters);
            }
            catch (Exception ex)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    return MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                });
            }
        }

        private void Client_ActionError(object sender, Core.ConsoleExtension.Client.ObvilixActionErrorEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                return MessageBox.Show("Error: " + e.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            });
        }

        /// <summary>
        /// Sorts each streamed membership: items that are not ADGroupHierarchy are ignored, the
        /// primary group is skipped, and the rest go to DirectGroups or NestedGroups.
        /// </summary>
        private void Client_ActionProgress(object sender, Core.ConsoleExtension.Client.ObvilixActionProgressEventArgs e)
        {
            var group = e.Result as ADGroupHierarchy;
            if (group == null)
            {
                return;
            }

            // The primary group is shown only through PrimaryGroup, so it never appears in either
            // list.
            if (group.DistinguishedName == PrimaryGroup?.DistinguishedName)
            {
                return;
            }

            // An item with no parent DN is a direct membership. If group B sits inside direct
            // group A, B arrives with A's DN as its parent and goes to NestedGroups.
            if (string.IsNullOrEmpty(group.ParentDistinguishedName))
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    DirectGroups.Add(new ActiveDirectoryGroup()
                    {
                        DistinguishedName = group.DistinguishedName,
                        Folder = DistinguishedNameToFolderConverter.Convert(group.DistinguishedName),
                        Name = group.Name,
                        ParentGroup = group.ParentDistinguishedName
                    });
                }));
            }
            else
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    NestedGroups.Add(new ActiveDirectoryGroup()
                    {
                        DistinguishedName = group.DistinguishedName,
                        Folder = DistinguishedNameToFolderConverter.Convert(group.DistinguishedName),
                        Name = group.Name,
                        ParentGroup = group.ParentDistinguishedName
                    });
                }));
            }
        }
    }
}
