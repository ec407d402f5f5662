/*
 * Adds devices to one or more collections selected in the console. Execute records the site and
 * each selected collection ID, opens the add/remove window and binds its Start command. Start
 * clears earlier output, rejects an empty text box and starts a background thread. That thread
 * splits the text into trimmed lines and, for each collection in turn, asks a newly created client
 * to add those computers, logging results and errors through the UI dispatcher. Execute must run
 * before Start, because the background work reads the site fields and the ID list that Execute
 * fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugin.Collections.ViewModels;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Collections
{
    public class AddDevicesToCollectionPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        /// <summary>
        /// Filled by Execute and walked by the background loop. Nothing in this class clears it, so
        /// IDs from an earlier Execute on the same instance stay in the list.
        /// </summary>
        private readonly IList<string> _collectionIDs = new List<string>();
        /// <summary>
        /// These fields are copied from the input parameters in Execute and passed unchanged to
        /// every client call.
        /// </summary>
        private string _siteCode;
        private string _siteServer;

        public AddDevicesToCollectionPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
        }

        public string DisplayName => "Add Devices to Collection(s)";


        public string Id => "c6e7ac30-28e5-4de8-a589-d0bb09805fa1";

        public Task Execute(InputParameters parameters)
        {
            _siteServer = parameters.SiteServer;
            _siteCode = parameters.SiteCode;

            foreach (IDictionary<string, object> inputParameter in parameters.Parameters)
            {
                // An entry is skipped if it has no CollectionID key or its value is not a
                // non-blank string. For example, three selections where one ID is blank yield two
                // IDs.
                if (inputParameter.TryGetValue("CollectionID", out object collectionIDObj))
                {
                    if (collectionIDObj is string collectionID && !String.IsNullOrWhiteSpace(collectionID))
                    {
                        _collectionIDs.Add(collectionID);
                    }
                }
            }

            Collection_AddRemoveResources wind = new Collection_AddRemoveResources();
            ICollection_AddRemoveResourcesViewModel vm = wind.ViewModel;
            vm.Header = "Computer List";


            // Several selections put the count in the title, one uses that entry's Name, and none
            // leaves Title and CollectionName as the window's view model had them.
            if (parameters.Parameters.Count > 1)
            {
                vm.Title = $"Add Devices to {parameters.Parameters.Count} Collections";
                vm.CollectionName = "Multiple Collections";
            }
            else if (parameters.Parameters.Any())
            {
                vm.Title = $"Add Devices to {parameters.Parameters[0]["Name"]?.ToString()}";
                vm.CollectionName = parameters.Parameters[0]["Name"]?.ToString();
            }

            // The real work starts only when the user triggers this command, which is why Execute
            // can return an already completed task.
            vm.Start = new Command(() => { Start(vm); }, true);
            wind.Show();


            return Task.CompletedTask;
        }

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("ConfigMgrServer", "AddDevicestoCollection");
        }


        private async void AddResourcesBackgroundThread(ICollection_AddRemoveResourcesViewModel vm)
        {
            // This method runs on the worker thread created by Start, so every view-model update
            // is sent synchronously to the UI thread through Dispatcher.Invoke.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                vm.Log.Add(new LogEntry
                {
                    Time = DateTime.Now,
                    Message = "Adding Rules"
                });
            });

            foreach (var collectionID in _collectionIDs)
            {
                // A new client is created for each collection. The text box is also re-read on
                // each pass, so edits made while the loop runs can change later batches.
                var client = _clientFactory.CreateClient();
                var whereClauseList = new List<string>();
                // For the text "PC1\r\n  PC2 \r\n   ", the split yields "PC1", "  PC2 " and "   ".
                // The blank-only piece fails the trim check, so the list becomes ["PC1", "PC2"].
                foreach (var line in vm.ComputerList.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!String.IsNullOrEmpty(line?.Trim()))
                    {
                        whereClauseList.Add(line?.Trim());
                    }
                }

                try
                {
                    // The first callback logs each result's Name and Message and adds it to
                    // Results. The second logs a failure's ErrorMessage. Both go through the
                    // dispatcher because the shown code does not fix which thread raises them.
                    await client.AddComputersToCollection(_siteServer, _siteCode, whereClauseList, collectionID,
                        result =>
                        {
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                vm.Log.Add(new LogEntry
                                {
                                    Time = DateTime.Now,
                                    Message = result.Result.Name + ": " + result.Result.Message
                                });
                                vm.Results.Add(result.Result);
                            });
                        }, result =>
                        {
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                vm.Log.Add(new LogEntry
                                {
                                    Time = DateTime.Now,
                                    Message = "Error: " + result.ErrorMessage
                                });
                            });
                        });
                }
                catch (Exception e)
                {
                    // An exception logs its message and ends the whole run. Any remaining
                    // collections are not processed and "Finished!" is not written.
                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        vm.Log.Add(new LogEntry
                        {
                            Time = DateTime.Now,
                            Message = "Error: " + e.Message
                        });
                    });

                    return;
                }
            }

            // This point is reached only if every collection's call returned without throwing,
            // even if error callbacks fired along the way.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                vm.Log.Add(new LogEntry
                {
                    Time = DateTime.Now,
                    Message = "Finished!"
                });
            });
        }

        /// <summary>
        /// Start is called from the window's command on the UI thread. It clears the output first
        /// so each run begins with an empty log and result list.
        /// </summary>
        private void Start(ICollection_AddRemoveResourcesViewModel vm)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                vm.Results.Clear();
                vm.Log.Clear();
            });

            // Only null or empty text is rejected here. Text made only of blank lines passes and
            // reaches the client as an empty list for each collection.
            if (string.IsNullOrEmpty(vm.ComputerList))
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    vm.Log.Add(new LogEntry
                    {
                        Time = DateTime.Now,
                        Message = "Please add at least one resource"
                    });
                });

                return;
            }

            // IsBackground means the process can exit without waiting for this thread, and running
            // the work here keeps the client calls off the UI thread.
            new Thread(() => { AddResourcesBackgroundThread(vm); }) { IsBackground = true }.Start();
        }
    }
}
