/*
 * Collects collection IDs from the console's selected rows and opens a window whose view model
 * shows a title, a box of names, a log and a results list. The Start command clears that output
 * and checks that names were entered, then runs the removal on a background thread. For each
 * collection, the thread parses the names and calls the client's RemoveUsersFromCollection. It
 * passes every result and error back into the view model through the WPF dispatcher. The site
 * server, site code and ID list are set in Execute and read later by that background work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Collections.ViewModels;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Collections
{
    public class RemoveUsersFromCollectionPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;
        private string _siteCode;
        private string _siteServer;
        /// <summary>
        /// Execute appends to this list, and every later Start run reads the whole list.
        /// </summary>
        private readonly IList<string> _collectionIDs = new List<string>();

        public RemoveUsersFromCollectionPlugin(
            IObvilixClientFactory clientFactory,
            IPermissionService permissionService,
            IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public string DisplayName => "Remove Users from Collection(s)";
        public string Id => "1782ccba-9b9b-42d8-853c-39d72396d27e";

        public Task Execute(InputParameters parameters)
        {
            _siteServer = parameters.SiteServer;
            _siteCode = parameters.SiteCode;
            foreach (var item in parameters.Parameters)
            {
                // The null-conditional skips a null CollectionID value, and the check below also
                // drops empty IDs, so only usable IDs reach the list.
                var collectionId = item["CollectionID"]?.ToString();
                if (!string.IsNullOrEmpty(collectionId))
                {
                    _collectionIDs.Add(collectionId);
                }
            }

            var view = new Collection_AddRemoveResources();

            var vm = view.ViewModel;
            vm.Header = "User List";

            // With several selected rows the title shows the count, for example "Remove Users from
            // 3 Collections". Otherwise it shows the first row's Name.
            if (parameters.Parameters.Count > 1)
            {
                vm.Title = "Remove Users from " + parameters.Parameters.Count + " Collections";
                vm.CollectionName = "Multiple Collections";
            }
            else
            {
                vm.Title = "Remove Users from " + parameters.Parameters[0]["Name"];
                vm.CollectionName = parameters.Parameters[0]["Name"]?.ToString();
            }
            vm.Start = new Command(() => Start(vm), true);

            // Execute returns a completed task as soon as the view is shown, so the caller does
            // not wait for any removal.
            view.Show();
            return Task.CompletedTask;
        }

        public Task<bool> UserHasPermission()
        {
            // Permission is decided entirely by the permission service for this feature and action
            // pair.
            return _permissionService.UserHasPermission("ConfigMgrServer", "RemoveUsersfromCollection");
        }
        /// <summary>
        /// Runs on the thread created by Start. If one collection throws, the loop exits at once,
        /// so later collections are skipped and no "Finished!" entry is written.
        /// </summary>
        private async void AddResourcesBackgroundThread(ICollection_AddRemoveResourcesViewModel vm)
        {
            // Log is an ObservableCollection bound to the UI, so every change is marshalled to the
            // dispatcher thread.
            Application.Current.Dispatcher.Invoke(() =>
            {
                vm.Log.Add(new LogEntry { Time = DateTime.Now, Message = "Removing Rules" });
            });

            foreach (var collectionId in _collectionIDs)
            {
                var client = _clientFactory.CreateClient();
                var computerList = new List<string>();
                // The list is rebuilt from the same text for each collection. "\r" and "\n" are
                // split separately with empty entries removed, so "a\r\nb" yields "a" and "b".
                foreach (var item in vm.ComputerList.Split(new[] { "\r", "\n" },
                             StringSplitOptions.RemoveEmptyEntries))
                {
                    // Lines made only of spaces are dropped here, because the split keeps them.
                    if (!string.IsNullOrEmpty(item.Trim()))
                    {
                        var val = item.Trim();
                        // the server escapes "\" for the configmgr query itself, so a doubled "\\" is sent as one "\"
                        val = val.Replace("\\\\", "\\");
                        computerList.Add(val);
                    }
                }

                try
                {
                    // The first callback handles each per-name result and adds it to both Log and
                    // Results. The second callback logs errors that the client reports without
                    // throwing.
                    await client.RemoveUsersFromCollection(_siteServer, _siteCode,
                        computerList, collectionId, result =>
                        {
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                vm.Log.Add(new LogEntry { Time = DateTime.Now, Message = result.Result.Name + ": " + result.Result.Message });
                                vm.Results.Add(result.Result);
                            });
                        }, result =>
                        {
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                vm.Log.Add(new LogEntry { Time = DateTime.Now, Message = "Error: " + result.ErrorMessage });
                            });
                        });
                }
                catch (Exception e)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        vm.Log.Add(new LogEntry { Time = DateTime.Now, Message = "Error: " + e.Message });
                    });
                    // Stops processing all remaining collections after the first exception.
                    return;
                }
            }
            // Reached only when every collection completed without an exception.
            Application.Current.Dispatcher.Invoke(() =>
            {
                vm.Log.Add(new LogEntry { Time = DateTime.Now, Message = "Finished!" });
            });
        }

        /// <summary>
        /// Clearing first means each run shows only its own log and results.
        /// </summary>
        private void Start(ICollection_AddRemoveResourcesViewModel vm)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                vm.Results.Clear();
                vm.Log.Clear();
            });
            
            // Only null or empty text is rejected here. Whitespace-only text passes and produces
            // an empty name list.
            if (string.IsNullOrEmpty(vm.ComputerList))
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    vm.Log.Add(new LogEntry
                        { Time = DateTime.Now, Message = "Please add at least one resource" });
                });
                return;
            }
            // A separate thread keeps the window responsive during the calls. IsBackground lets
            // the process exit without waiting for it.
            var background = new System.Threading.Thread(() =>
            {
                AddResourcesBackgroundThread(vm);
            })
            {
                IsBackground = true
            };
            background.Start();
        }
    }
}
