/*
 * View model for the add-to-groups dialog. It searches directory groups through the
 * "SearchADGroups" client action, and each found group streams into Groups through ActionProgress
 * events. It then adds the account to the chosen groups with one "AddAccountToGroup" call and
 * reports the outcome in a message box. Searching and adding run on background threads. Every
 * change to Groups and every message box goes through the application dispatcher. The view must
 * report its selection through SelectedGroupsChanged before AddToGroups becomes executable, and
 * the add thread reads that copied selection.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Windows.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups
{
    public class ADSecurityGroupsAdd_ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Each search and each add creates its own client from this factory, so event handlers
        /// attached for one search are not shared with the add call.
        /// </summary>
        private IObvilixClientFactory _clientFactory;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string Domain { get; set; }

        public string Account { get; set; }

        public string SearchText { get; set; }

        public ObservableCollection<ActiveDirectoryGroup> Groups { get; set; }

        public IList<ActiveDirectoryGroup> SelectedGroups { get; set; }

        public Command SelectedGroupsChanged { get; set; }

        public Command AddToGroups { get; set; }

        public Command Search { get; set; }

        /// <summary>
        /// Reset to false on the dispatcher before each confirmation and set to true when any
        /// single group add fails; it decides which summary box is shown.
        /// </summary>
        private bool AddToGroupError;

        public ADSecurityGroupsAdd_ViewModel(string account, string domain, IObvilixClientFactory clientFactory)
        {
            _clientFactory = clientFactory;
            Groups = new ObservableCollection<ActiveDirectoryGroup>();
            SelectedGroups = new List<ActiveDirectoryGroup>();

            Account = account;
            Domain = domain;

            Search = new Command(search);
            // Adding starts disabled and is enabled only by selectedGroupsChanged once at least
            // one group is selected.
            AddToGroups = new Command(addToGroups, false);
            SelectedGroupsChanged = new Command(selectedGroupsChanged);
        }

        private void search()
        {
            // The search runs off the UI thread so the window stays responsive while results
            // arrive one by one.
            Thread backgroundThread = new Thread(searchBackgroundThread);
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        private async void searchBackgroundThread()
        {

            // Earlier results are cleared on the dispatcher before the new search, since Groups is
            // only changed on the UI thread.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Groups.Clear();
            }));

            string searchString = SearchText;
            // A trailing wildcard is appended, e.g. "Adm" becomes "Adm*"; a null or empty
            // SearchText gives just "*".
            searchString += "*";

            var actionParameters = new List<Dictionary<string, object>>();

            actionParameters.Add(new Dictionary<string, object>() { { "Domain", Domain },
                        { "SearchString", searchString }
                    });

            var searchGroupsClient = _clientFactory.CreateClient();
            // The return value of RunAction is ignored here; each group arrives through
            // ActionProgress and each reported failure through ActionError.
            searchGroupsClient.ActionError += SearchGroupsClient_ActionError;
            searchGroupsClient.ActionProgress += SearchGroupsClient_ActionProgress;

            try
            {
                await searchGroupsClient.RunAction("ActiveDirectory", "SearchADGroups", actionParameters);
            }
            catch (Exception ex)
            {
                // An exception from the call itself is shown on the dispatcher, and Groups keeps
                // any rows that arrived before it.
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    return MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                });
            }

        }

        private void SearchGroupsClient_ActionProgress(object sender, Core.ConsoleExtension.Client.ObvilixActionProgressEventArgs e)
        {
            // Each progress event carries one found group, which becomes a row whose Folder is
            // derived from the distinguished name.
            var group = e.Result as Plugins.ActiveDirectory.Abstractions.ADGroup;

            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Groups.Add(new ActiveDirectoryGroup()
                {
                    DistinguishedName = group.DistinguishedName,
                    Folder = DistinguishedNameToFolderConverter.Convert(group.DistinguishedName),
                    Name = group.Name
                });
            }));
        }

        private void SearchGroupsClient_ActionError(object sender, Core.ConsoleExtension.Client.ObvilixActionErrorEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                return MessageBox.Show("Error: " + e.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            });
        }

        private void addToGroups()
        {
            Thread backgroundThread = new Thread(addToGroupsBackgroundThread);
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        private async void addToGroupsBackgroundThread()
        {
            List<string> successfulGroups = new List<string>();
            List<string> unsuccessfulGroups = new List<string>();

            string groupNames = "";

            // The confirmation text lists the selected groups' display names, one per line.
            foreach (var group in SelectedGroups)
            {
                groupNames += group.Name + "\r\n";
            }

            var result = MessageBoxResult.No;

            // The question is asked on the dispatcher and the answer is copied out to the
            // background thread, which returns without adding when it is No.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                AddToGroupError = false;
                result = MessageBox.Show("Do you want to add this object to these groups:\r\n" + groupNames, "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Question);
            }));

            if (result == MessageBoxResult.No)
            {
                return;
            }

            var actionParameters = new List<Dictionary<string, object>>();
            // One parameter set per selected group lets a single RunAction call cover every group;
            // each set passes the group by distinguished name and the account as SamAccountName.
            foreach (var group in SelectedGroups)
            {
                actionParameters.Add(new Dictionary<string, object>() { { "Group", group.DistinguishedName },
                        { "Domain", Domain },
                        { "SamAccountName", Account }
                    });
            }

            var addToGroupClient = _clientFactory.CreateClient();

            try
            {
                var results = await addToGroupClient.RunAction("ActiveDirectory", "AddAccountToGroup", actionParameters);

                // Each envelope echoes its input parameters, so its "Group" value, a distinguished
                // name here, identifies which add succeeded or failed.
                foreach (Core.DataStructures.ObvilixResultEnvelope item in results)
                {
                    if (item.Result.IsSuccessful)
                    {
                        successfulGroups.Add(((Dictionary<string, object>)item.InputParameters)["Group"]?.ToString());
                    }
                    else
                    {
                        AddToGroupError = true;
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

            // If any add fails, only the failed groups are listed; e.g. with 3 selected and 1
            // failing, the box shows just that one under "Unsuccessful".
            if (AddToGroupError)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    return MessageBox.Show("Failed to add the account to these groups:\r\n" + string.Join("\r\n", unsuccessfulGroups), "Unsuccessful", MessageBoxButton.OK);
                });
            }
            else
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    return MessageBox.Show("Successfully added the account to these groups:\r\n" + string.Join("\r\n", successfulGroups), "Successful", MessageBoxButton.OK);
                });
            }
        }

        private void selectedGroupsChanged(object parameter)
        {
            // The view passes its current selection as an IList of ActiveDirectoryGroup, and it is
            // copied into SelectedGroups for the add thread to read later.
            var groups = parameter as System.Collections.IList;
            SelectedGroups.Clear();
            foreach (ActiveDirectoryGroup item in groups)
            {
                SelectedGroups.Add(item);
            }

            // The add command is enabled exactly when at least one group is selected.
            if (SelectedGroups.Count > 0)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    return AddToGroups.CanExecute = true;
                });
            }
            else
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    return AddToGroups.CanExecute = false;
                });
            }
        }
    }
}
