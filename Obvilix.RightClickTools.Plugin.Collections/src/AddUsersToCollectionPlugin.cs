/*
 * Adds users to one or more collections selected in the console. Execute stores the site and the
 * selected collection IDs, opens the add/remove window labelled as a user list and binds Start.
 * Start clears old output, rejects an empty text box and launches a background thread. That thread
 * turns each non-blank line into a user name, collapsing doubled backslashes, and calls a new
 * client per collection to add the users. Each result and error is logged through the UI
 * dispatcher. Execute must precede Start, since the background loop reads the fields Execute sets.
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
    public class AddUsersToCollectionPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;
        /// <summary>
        /// Filled by Execute and read by the background loop. Nothing in this class clears it, so
        /// repeated Execute calls on one instance keep adding IDs.
        /// </summary>
        private readonly IList<string> _collectionIDs = new List<string>();
        /// <summary>
        /// These fields are set in Execute and passed unchanged to each client call.
        /// </summary>
        private string _siteCode;
        private string _siteServer;

        public AddUsersToCollectionPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService,
            IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }

        public string DisplayName => "Add Users to Collection(s)";

        public string Id => "b65e68f3-4d8c-4854-9218-4f0c68051315";

        public Task Execute(InputParameters parameters)
        {
            _siteServer = parameters.SiteServer;
            _siteCode = parameters.SiteCode;
            foreach (var inputParameter in parameters.Parameters)
            {
                // The value is read through the indexer and converted with ToString, so any
                // non-null value counts, not only strings. Null or empty results are skipped.
                var collectionID = inputParameter["CollectionID"]?.ToString();
                if (!string.IsNullOrEmpty(collectionID))
                {
                    _collectionIDs.Add(collectionID);
                }
            }

            Collection_AddRemoveResources wind = new Collection_AddRemoveResources();
            ICollection_AddRemoveResourcesViewModel vm = wind.ViewModel;
            vm.Header = "User List";


            // With more than one selection the title shows the count; otherwise it uses the Name
            // of the first entry.
            if (parameters.Parameters.Count > 1)
            {
                vm.Title = $"Add Users to {parameters.Parameters.Count} Collections";
                vm.CollectionName = "Multiple Collections";
            }
            else
            {
                vm.Title = $"Add Users to {parameters.Parameters[0]["Name"]?.ToString()}";
                vm.CollectionName = parameters.Parameters[0]["Name"]?.ToString();
            }

            // No client work happens until the user triggers this command, so Execute returns an
            // already completed task.
            vm.Start = new Command(() => { Start(vm); }, true);
            wind.Show();


            return Task.CompletedTask;
        }

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("ConfigMgrServer", "AddUserstoCollection");
        }

        private async void AddResourcesBackgroundThread(ICollection_AddRemoveResourcesViewModel vm)
        {
            // This method runs on the worker thread from Start, so each view-model change is
            // marshalled synchronously to the UI thread.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                vm.Log.Add(new LogEntry {Time = DateTime.Now, Message = "Adding Rules"});
            });

            foreach (var collectionID in _collectionIDs)
            {
                // A new client is created per collection, and the user list is rebuilt from the
                // current text on each pass.
                var client = _clientFactory.CreateClient();

                var whereClauseList = new List<string>();
                foreach (var line in vm.ComputerList.Split(new string[] {"\r\n", "\r", "\n"},
                    StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!string.IsNullOrEmpty(line?.Trim()))
                    {
                        var userName = line?.Trim();

                        // the server escapes "\" for the configmgr query itself, so a doubled "\\" is sent as one "\"
                        userName = userName.Replace(@"\\", @"\");

                        whereClauseList.Add(userName);
                    }
                }

                try
                {
                    // The first callback logs each result's Name and Message and adds it to
                    // Results. The second logs a failure's ErrorMessage. Both use the dispatcher,
                    // because the shown code does not fix the thread that raises them.
                    await client.AddUsersToCollection(_siteServer, _siteCode, whereClauseList, collectionID,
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
                    // An exception is logged and stops the run at once. Later collections are
                    // skipped and "Finished!" is not logged.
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

            // This is logged only when no call threw, even if error callbacks reported failures.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                vm.Log.Add(new LogEntry {Time = DateTime.Now, Message = "Finished!"});
            });
        }

        /// <summary>
        /// Start is invoked by the window's command on the UI thread. Clearing first means each run
        /// shows only its own log and results.
        /// </summary>
        private void Start(ICollection_AddRemoveResourcesViewModel vm)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                vm.Results.Clear();
                vm.Log.Clear();
            });

            // Only null or empty text is refused. Text of only blank lines passes and produces an
            // empty user list for every collection.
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

            // The work runs on a background thread so the client calls stay off the UI thread, and
            // the process can exit without waiting for it.
            new Thread(() => { AddResourcesBackgroundThread(vm); }) { IsBackground = true }.Start();
        }
    }
}
