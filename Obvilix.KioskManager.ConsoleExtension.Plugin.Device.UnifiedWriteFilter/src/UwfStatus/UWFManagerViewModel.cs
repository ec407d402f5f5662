/*
 * Shows and changes the Unified Write Filter state of one computer in a WPF view, by sending named
 * actions through a remote client and reading back result records. RunAction starts a background
 * thread that awaits five reads in a fixed order. The first read rebuilds UWFSystems and the
 * case-insensitive _compareResults map, and the status and overlay reads then update those same
 * rows in place. The file read clears Exclusions and the registry read appends to it. Each command
 * handler checks the selection, usually asks for confirmation, sends one action for _computer,
 * keeps the last record's outcome text in a field and shows it in a message box.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.DataStructures;
using Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.UwfStatus.ExclusionManager;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using Obvilix.Windows.Input;

#endregion

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.UwfStatus
{
    /// <summary>
    /// Holds rows for the view in UWFSystems and Exclusions, and the view sets SelectedUWFSystem or
    /// SelectedExclusion. Every request names _computer and not the selected row. The selection
    /// only gates a handler and supplies prompt text or, for the overlay handlers, the values that
    /// are sent.
    /// </summary>
    public class UWFManagerViewModel : ViewModelBase
    {
        /// <summary>
        /// Maps each computer name, ignoring case, to the row object shown in UWFSystems, so the
        /// status and overlay reads can find a row by the name in a returned record. Add throws on
        /// a name already present, so RunActionBackground clears the map before refilling it. The
        /// indexer throws for a name the feature read never added.
        /// </summary>
        private readonly IDictionary<string, UWFSystem> _compareResults = new Dictionary<string, UWFSystem>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Used for a new client on every remote call in this class; no client is kept between
        /// calls.
        /// </summary>
        private readonly IObvilixClientFactory _clientFactory;
        /// <summary>
        /// The single target computer; its Name and IpAddress fill the ComputerName and IPAddress
        /// entries of every input record built here.
        /// </summary>
        private readonly Core.ConsoleExtension.Shared.ConfigMgrObject _computer;

        /// <summary>
        /// Backing field for Message; each background read overwrites it, so only the text of the
        /// latest step or failure stays visible.
        /// </summary>
        private string _message;
        /// <summary>
        /// Each of these fields holds the outcome text written by the last record its handler
        /// processed, and it survives between runs. If a call returns no records, the handler shows
        /// whatever text an earlier run left there, which is null on first use.
        /// </summary>
        private string _installUWFFeatureResult;
        private string _removeUWFFeatureResult;
        private string _enableUWFResult;
        private string _disableUWFResult;
        private string _protectVolsResult;
        private string _enableServicingResult;
        private string _disableServicingResult;
        private string _restartSystemResult;
        private string _toggleTypeResult;
        private string _saveOverlaySizeResult;
        private string _addExclusionResult;
        private string _addPremadeFileExclusionResult;
        private string _addPremadeRegExclusionResult;
        private string _removeExclusionResult;

        /// <summary>
        /// Binds eleven commands to their handlers, each created with true as its second argument.
        /// No command is bound to ExecuteEnableUwf; in this class it runs only as the second step
        /// of ExecuteProtectVolumes.
        /// </summary>
        public UWFManagerViewModel(Core.ConsoleExtension.Shared.ConfigMgrObject computer, IObvilixClientFactory clientFactory)
        {
            _computer = computer;
            _clientFactory = clientFactory;
            InstallUWFFeature = new Command(ExecuteInstallUwfFeature, true);
            RemoveUWFFeature = new Command(ExecuteRemoveUwfFeature, true);
            ProtectVolumes = new Command(ExecuteProtectVolumes, true);
            DisableUWF = new Command(ExecuteDisableUwf, true);
            EnableServicing = new Command(ExecuteEnableServicing, true);
            DisableServicing = new Command(ExecuteDisableServicing, true);
            RestartSystem = new Command(ExecuteRestartSystem, true);
            ToggleType = new Command(ExecuteToggleType, true);
            SaveOverlaySize = new Command(ExecuteSaveOverlaySize, true);
            AddExclusion = new Command(ExecuteAddExclusion, true);
            RemoveExclusion = new Command(ExecuteRemoveExclusion, true);
        }

        /// <summary>
        /// One row per computer named in the feature read's records. RunActionBackground rebuilds
        /// it, and the status and overlay reads then change those row objects in place through
        /// _compareResults. All changes run through the dispatcher.
        /// </summary>
        public ObservableCollection<UWFSystem> UWFSystems { get; set; } = new ObservableCollection<UWFSystem>();

        /// <summary>
        /// File and registry exclusions of the target share this one list, told apart by each
        /// entry's Type. The file read clears it and both exclusion reads append, so the file read
        /// must come first.
        /// </summary>
        public ObservableCollection<Exclusion> Exclusions { get; set; } = new ObservableCollection<Exclusion>();

        /// <summary>
        /// The value is stored through SetProperty from the base class. The background reads assign
        /// it straight from their worker thread, without going through the dispatcher as they do
        /// for the collections.
        /// </summary>
        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        /// <summary>
        /// Set by the view. Most handlers return at once while it is null. ExecuteToggleType and
        /// ExecuteSaveOverlaySize read its next-session overlay fields as the values they send.
        /// </summary>
        public UWFSystem SelectedUWFSystem { get; set; }

        /// <summary>
        /// The exclusion row chosen in the view; its Type picks the remove action and input key,
        /// and its Path is the value sent.
        /// </summary>
        public Exclusion SelectedExclusion { get; set; }

        public Command InstallUWFFeature { get; set; }

        public Command RemoveUWFFeature { get; set; }

        public Command DisableUWF { get; set; }

        public Command ProtectVolumes { get; set; }

        public Command EnableServicing { get; set; }

        public Command DisableServicing { get; set; }

        public Command RestartSystem { get; set; }

        public Command ToggleType { get; set; }

        public Command SaveOverlaySize { get; set; }

        public Command AddExclusion { get; set; }

        public Command RemoveExclusion { get; set; }

        /// <summary>
        /// Starts a background thread so the UI thread is not held while the five reads are awaited
        /// one after another. The order matters: the status and overlay reads index rows that
        /// RunActionBackground adds, and the registry read appends to the list the file read has
        /// just cleared. It returns at once, so callers cannot wait for the refresh to finish.
        /// </summary>
        public void RunAction()
        {
            // IsBackground lets the process end without waiting for this thread. Each read catches
            // its own exceptions, so a failure in one read still lets the next one run.
            new Thread(async () =>
            {
                await RunActionBackground();
                await RunActionBackgroundUWFStatus();
                await RunActionBackgroundOverlayCFG();
                await RunActionBackgroundFileExclusions();
                await RunActionBackgroundRegExclusions();
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reads whether the UWF feature is installed and rebuilds the rows. It clears UWFSystems
        /// and _compareResults, then adds one UWFSystem per returned record. A successful record
        /// gives the install state as text, and a failed record gives its error message instead.
        /// The later reads depend on the rows made here.
        /// </summary>
        private async System.Threading.Tasks.Task RunActionBackground()
        {
            Message = "Gathering Information on UWF Feature...";

            // ObservableCollection changes are made on the UI thread through Invoke. The list and
            // the map are cleared in the same call so they stay in step.
            Application.Current.Dispatcher.Invoke(() =>
            {
                UWFSystems.Clear();
                _compareResults.Clear();
            });

            // One input record for the single target. Every method here builds the same shape, and
            // each returned record carries its input back as InputParameters, which is where
            // ComputerName is read from.
            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            // Created outside the try, so an exception from CreateClient is not handled by this
            // method's catch.
            var client = _clientFactory.CreateClient();

            try
            {
                // The awaited call yields a sequence of result records. The loop handles any
                // count, and an empty result leaves UWFSystems empty after the clear above.
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "GetUnifiedWriteFilterFeatureStatus",
                                                              input))
                {
                    // The key is taken from the record's own input and not from _computer, so a
                    // row is always keyed by the name its result reports.
                    var computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    // IsSuccessful picks between an install-state row and an error row; both kinds
                    // are added to the map so the later reads find an entry either way.
                    if (record.Result.IsSuccessful)
                    {
                        // The direct cast throws if Result is not a UwfInstallState, and the catch
                        // below then ends the loop. Otherwise the row shows the state's ToString
                        // name.
                        var sys = new UWFSystem
                        {
                            ComputerName = computerName,
                            UWFFeatureInstalled = ((UwfInstallState)record.Result.Result).ToString()
                        };
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // Add throws if the name is already in the map. The map was just
                            // cleared, so this happens only when two records carry the same name
                            // in any case.
                            _compareResults.Add(computerName, sys);
                            UWFSystems.Add(sys);
                        });
                    }
                    else
                    {
                        // A failed read still yields a row, holding the error text, so the status
                        // and overlay reads can index this name without throwing.
                        var sys = new UWFSystem
                        {
                            ComputerName = computerName,
                            Error = record.Result.ErrorMessage
                        };
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            _compareResults.Add(computerName, sys);
                            UWFSystems.Add(sys);
                        });
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from the call, a cast or a duplicate key ends the loop here. Rows
                // added before the exception stay in the list, and Message shows the exception
                // text.
                Message = "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// Fills the current and next enabled state into rows found through _compareResults by the
        /// record's name. A failed record sets both fields to the text Not Ready. A name that has
        /// no row makes the indexer throw inside the dispatcher call, which ends the loop through
        /// the catch.
        /// </summary>
        private async System.Threading.Tasks.Task RunActionBackgroundUWFStatus()
        {
            Message = "Gathering Information on UWF Status...";

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            // A new client per read, matching every other call in this class.
            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "GetWriteFilterStatus",
                                                              input))
                {
                    var computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        // The as cast gives null when Result is of another type. Reading
                        // CurrentEnabled on that null then throws inside the dispatcher call, and
                        // the catch handles it.
                        var data = record.Result.Result as UnifiedWriteFilterStatus;
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // Rows are changed in place; no item is added to or removed from
                            // UWFSystems here, so the list order set by the feature read is kept.
                            _compareResults[computerName].UWFCurrentEnabled = data.CurrentEnabled.ToString();
                            _compareResults[computerName].UWFNextEnabled = data.NextEnabled.ToString();

                        });
                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // Both states become the same placeholder, so a failed status read
                            // shows on the row without clearing the install state already there.
                            _compareResults[computerName].UWFCurrentEnabled = "Not Ready";
                            _compareResults[computerName].UWFNextEnabled = "Not Ready";
                        });
                    }

                }
            }
            catch (Exception ex)
            {
                Message = "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// Copies the overlay maximum size and type of the current and next session into each row.
        /// Null-conditional access leaves a field null when a session or its size is absent. A
        /// failed record sets both sizes to Not Ready and both types to null.
        /// </summary>
        private async System.Threading.Tasks.Task RunActionBackgroundOverlayCFG()
        {
            Message = "Gathering Information on UWF Overlay Config...";
            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "GetOverlayConfiguration",
                                                              input))
                {
                    var computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        // As in the status read, a result of another type gives null here. The
                        // dispatcher call below then throws on data and reaches the catch.
                        var data = record.Result.Result as OverlayConfiguration;
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // Example: a CurrentSession whose MaximumSize is null gives
                            // CurrentOverlaySize null, and a CurrentSession that is itself null
                            // gives both the current size and the current type null. Sizes are
                            // stored as text, which ExecuteSaveOverlaySize later sends unparsed.
                            _compareResults[computerName].CurrentOverlaySize = data.CurrentSession?.MaximumSize?.ToString();
                            // Type is stored as it comes back, and ExecuteToggleType compares
                            // NextOverlayType against OverlayType.Ram.
                            _compareResults[computerName].CurrentOverlayType = data.CurrentSession?.Type;
                            _compareResults[computerName].NextOverlaySize = data.NextSession?.MaximumSize?.ToString();
                            _compareResults[computerName].NextOverlayType = data.NextSession?.Type;
                        });
                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            _compareResults[computerName].CurrentOverlaySize = "Not Ready";
                            // Types are set to null, not to a placeholder. A later toggle on this
                            // row therefore falls to its non-Ram branch and offers Ram.
                            _compareResults[computerName].CurrentOverlayType = null;
                            _compareResults[computerName].NextOverlaySize = "Not Ready";
                            _compareResults[computerName].NextOverlayType = null;
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Message = "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// Clears Exclusions, then adds one File entry per successful record, using the result's
        /// text as the path. A failed record only replaces Message with its name and error, so when
        /// several records fail only the last failure stays visible.
        /// </summary>
        private async System.Threading.Tasks.Task RunActionBackgroundFileExclusions()
        {
            Message = "Gathering Information on UWF File Exclusions...";

            // The list is cleared only here and not in the registry read. Each refresh must run
            // this method before RunActionBackgroundRegExclusions, or registry entries from
            // earlier runs would remain next to the new ones.
            Application.Current.Dispatcher.Invoke(() => { Exclusions.Clear(); });

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "GetFileExclusions",
                                                              input))
                {
                    var computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        // Each successful record becomes exactly one entry; Result?.ToString
                        // leaves Path null when the result is null. The lambda runs synchronously
                        // through Invoke, so record is still the current item.
                        Application.Current.Dispatcher.Invoke(() => { Exclusions.Add(new Exclusion { Type = ExclusionType.File, Path = record.Result.Result?.ToString() }); });
                    }
                    else
                    {
                        // Message is replaced and not appended, even though it ends in a newline,
                        // so earlier failure lines are lost.
                        Message = "Error: " + ((Dictionary<string, object>)record.InputParameters)["ComputerName"]?.ToString() + " - " + record.Result.ErrorMessage + Environment.NewLine;
                    }

                }
            }
            catch (Exception ex)
            {
                Message = "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// Appends one Registry entry per successful record to the list the file read filled,
        /// without clearing it. Failures overwrite Message the same way as in the file read.
        /// </summary>
        private async System.Threading.Tasks.Task RunActionBackgroundRegExclusions()
        {
            Message = "Gathering Information on UWF Registry Exclusions...";

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "GetRegistryExclusions",
                                                              input))
                {
                    var computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // Registry entries land after all file entries, because this read runs
                            // after the file read has finished.
                            Exclusions.Add(new Exclusion { Type = ExclusionType.Registry, Path = record.Result.Result?.ToString() });
                        });
                    }
                    else
                    {
                        Message = "Error: " + ((Dictionary<string, object>)record.InputParameters)["ComputerName"]?.ToString() + " - " + record.Result.ErrorMessage + Environment.NewLine;
                    }

                }
            }
            catch (Exception ex)
            {
                Message = "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// Asks for confirmation naming the selected row, then sends InstallUnifiedWriteFilter for
        /// _computer. The message box is titled Success on both outcomes; only an exception shows
        /// an Error box. Rows are not refreshed afterwards, so the install state on screen stays
        /// the same until RunAction runs again.
        /// </summary>
        private async void ExecuteInstallUwfFeature()
        {
            // The null check comes first, and the short-circuit || skips the dialog when nothing
            // is selected, so the prompt never reads ComputerName from a null row. Any answer
            // other than Yes returns without sending.
            if (SelectedUWFSystem is null || MessageBox.Show($"Do you want to Enable the Unified Write Filter Windows Feature on  {SelectedUWFSystem.ComputerName}? After completion, you must run perform a system restart before feature can be used.", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "InstallUnifiedWriteFilter",
                                                              input))
                {
                    // With several records, each one overwrites the result text, so only the last
                    // record's outcome is shown.
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        _installUWFFeatureResult = $"Unified Write Filter Windows Feature Install successfully triggered on {computerName}. Remember to restart the target system after completion before feature is usable.";
                    }
                    else
                    {
                        _installUWFFeatureResult = $"Error triggering Unified Write Filter Windows Feature install on {computerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // If the call returned no records, this shows the text from an earlier run or null.
            MessageBox.Show(_installUWFFeatureResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Follows the same confirm, send and show flow as the install handler, with
        /// RemoveUnifiedWriteFilter, and does not refresh the rows either.
        /// </summary>
        private async void ExecuteRemoveUwfFeature()
        {
            if (SelectedUWFSystem is null || MessageBox.Show($"Do you want to Disable the Unified Write Filter Windows Feature on  {SelectedUWFSystem.ComputerName}?", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "RemoveUnifiedWriteFilter",
                                                              input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        _removeUWFFeatureResult = $"Unified Write Filter Windows Feature Removal successfully triggered on {computerName}. Remember to restart the target system after completion.";
                    }
                    else
                    {
                        _removeUWFFeatureResult = $"Error triggering Unified Write Filter Windows Feature removal on {computerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            MessageBox.Show(_removeUWFFeatureResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Sends EnableUnifiedWriteFilter without a prompt of its own, because it runs only after
        /// ExecuteProtectVolumes has asked and its volume step has not failed. After showing the
        /// outcome it calls RunAction, so the rows and exclusions are read again.
        /// </summary>
        private async void ExecuteEnableUwf()
        {
            if (SelectedUWFSystem is null)
            { return; }

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "EnableUnifiedWriteFilter", input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        _enableUWFResult = $"Unified Write Filter successfully enabled on {computerName}.";
                    }
                    else
                    {
                        _enableUWFResult = $"Could not enable the Unified Write Filter on {computerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The box is modal, so RunAction starts only after the user closes it.
            MessageBox.Show(_enableUWFResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
            RunAction();
        }

        /// <summary>
        /// The bound command for turning the filter on. It asks to enable UWF, sends
        /// ProtectAllVolumes, and continues to ExecuteEnableUwf unless a record fails. A failed
        /// record shows an Error box and returns at once, so later records are not checked and the
        /// filter is not enabled.
        /// </summary>
        private async void ExecuteProtectVolumes()
        {
            if (SelectedUWFSystem is null || MessageBox.Show($"Do you want to Enable the Unified Write Filter on  {SelectedUWFSystem.ComputerName}?", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "ProtectAllVolumes", input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        // Set on success but never shown; only the failure text reaches a message
                        // box in this handler.
                        _protectVolsResult = $"Volumes successfully protected on {computerName}.";
                    }
                    else
                    {
                        _protectVolsResult = $"Could not protect volumes on {computerName}.";
                        MessageBox.Show(_protectVolsResult, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // ExecuteEnableUwf is async void and is not awaited. This method ends once that call
            // reaches its first await, and any result or error is reported by ExecuteEnableUwf.
            ExecuteEnableUwf();
        }

        /// <summary>
        /// Sends DisableUnifiedWriteFilter after confirmation and shows the last record's outcome.
        /// Unlike ExecuteEnableUwf, it does not call RunAction, so the rows keep their old state.
        /// </summary>
        private async void ExecuteDisableUwf()
        {
            if (SelectedUWFSystem is null || MessageBox.Show($"Do you want to Disable the Unified Write Filter on  {SelectedUWFSystem.ComputerName}?", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "DisableUnifiedWriteFilter", input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        _disableUWFResult = $"Unified Write Filter successfully disabled on {computerName}.";
                    }
                    else
                    {
                        _disableUWFResult = $"Could not disable the Unified Write Filter on {computerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            MessageBox.Show(_disableUWFResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Sends EnableServicing for _computer after confirmation and shows the last record's
        /// outcome; the rows are not refreshed.
        /// </summary>
        private async void ExecuteEnableServicing()
        {
            if (SelectedUWFSystem is null || MessageBox.Show($"Do you want to enable Servicing Mode on  {SelectedUWFSystem.ComputerName}?", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "EnableServicing", input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        _enableServicingResult = $"UWF Servicing Mode successfully enabled on {computerName}.";
                    }
                    else
                    {
                        _enableServicingResult = $"Could not enable UWF Servicing Mode on {computerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            MessageBox.Show(_enableServicingResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// The counterpart of ExecuteEnableServicing, sending DisableServicing with the same input
        /// and the same result handling.
        /// </summary>
        private async void ExecuteDisableServicing()
        {
            if (SelectedUWFSystem is null || MessageBox.Show($"Do you want to disable Servicing Mode on  {SelectedUWFSystem.ComputerName}?", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "DisableServicing", input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        _disableServicingResult = $"UWF Servicing Mode successfully disabled on {computerName}.";
                    }
                    else
                    {
                        _disableServicingResult = $"Could not disable UWF Servicing Mode on {computerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            MessageBox.Show(_disableServicingResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Sends RestartSystem after confirmation. The outcome text names
        /// SelectedUWFSystem.ComputerName rather than the name in the returned record.
        /// </summary>
        private async void ExecuteRestartSystem()
        {
            if (SelectedUWFSystem is null || MessageBox.Show($"Do you want to perform a system restart on {SelectedUWFSystem.ComputerName}?", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter),
                                                              "RestartSystem", input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        _restartSystemResult = $"System Restart successfully triggered on {SelectedUWFSystem.ComputerName}.";
                    }
                    else
                    {
                        _restartSystemResult = $"Could not trigger a system restart on {SelectedUWFSystem.ComputerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            MessageBox.Show(_restartSystemResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Works out the opposite of the row's next-session overlay type and sends it as Type to
        /// SetOverlayType, after a prompt that names the new type.
        /// </summary>
        private async void ExecuteToggleType()
        {
            if (SelectedUWFSystem is null)
            { return; }

            // Only Ram maps to Disk; any other value, including null after a failed overlay read,
            // maps to Ram. Example: a NextOverlayType of Ram sends Disk, and a NextOverlayType of
            // Disk sends Ram.
            var newType = SelectedUWFSystem.NextOverlayType == OverlayType.Ram ? OverlayType.Disk : OverlayType.Ram;

            if (MessageBox.Show($"Do you want to toggle the UWF overlay type on {SelectedUWFSystem.ComputerName} to {newType}?", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            // This input record adds a Type entry to the usual two; newType is sent as an
            // OverlayType value and not as text.
            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    },

                    {
                        "Type", newType
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter), "SetOverlayType", input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        _toggleTypeResult = $"Successfully switched UWF overlay type on {computerName}.";
                    }
                    else
                    {
                        _toggleTypeResult = $"Could not switch UWF overlay type on {computerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Rows are not refreshed, so NextOverlayType keeps its old value until the next
            // RunAction, and a second toggle before then computes the same newType again.
            MessageBox.Show(_toggleTypeResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Sends the selected row's NextOverlaySize as MaximumSize to SetMaximumOverlaySize after a
        /// prompt that shows that value. The value is the string held in the row, or null, and it
        /// is passed as is without parsing.
        /// </summary>
        private async void ExecuteSaveOverlaySize()
        {
            if (SelectedUWFSystem is null)
            { return; }

            if (MessageBox.Show($"Do you want to change the UWF overlay maximum size to {SelectedUWFSystem.NextOverlaySize} on {SelectedUWFSystem.ComputerName}?", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            var input = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    },

                    {
                        "MaximumSize", SelectedUWFSystem.NextOverlaySize
                    }
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter), "SetMaximumOverlaySize", input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        // The success text reads MaximumSize back from the returned record's
                        // input, so it shows the value that was actually sent for that record.
                        _saveOverlaySizeResult = $"Successfully changed UWF overlay maximum size to {((Dictionary<string, object>)record.InputParameters)["MaximumSize"]} on {computerName}.";
                    }
                    else
                    {
                        _saveOverlaySizeResult = $"Could not change UWF overlay maximum size on {computerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            MessageBox.Show(_saveOverlaySizeResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Chooses the action and input key from the exclusion's type. A File entry sends its path
        /// inside a one-item list as FilePath to RemoveFileExclusions, and a Registry entry sends
        /// the bare path as RegistryKey to RemoveRegistryExclusion.
        /// </summary>
        private async void ExecuteRemoveExclusion()
        {
            if (SelectedExclusion is null)
            { return; }

            if (MessageBox.Show($"Do you want to remove the {SelectedExclusion.Type.ToString()} exclusion: {SelectedExclusion.Path} on {_computer.Name}?", "Are you sure?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            { return; }

            // Both stay empty unless Type is File or Registry, because each branch below fills
            // them only for its own type.
            string command = "";
            List<Dictionary<string, object>> input = new List<Dictionary<string, object>>();
            if (SelectedExclusion.Type == ExclusionType.File)
            {
                command = "RemoveFileExclusions";
                input.Add(new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    },

                    {
                        "FilePath", new List<string>(){ SelectedExclusion.Path }
                    }
                });
            }

            if (SelectedExclusion.Type == ExclusionType.Registry)
            {
                command = "RemoveRegistryExclusion";
                input.Add(new Dictionary<string, object>
                {
                    {
                        "ComputerName", _computer.Name
                    },

                    {
                        "IPAddress", _computer.IpAddress
                    },

                    {
                        "RegistryKey", SelectedExclusion.Path
                    }
                });
            }

            var client = _clientFactory.CreateClient();

            try
            {
                // The prompt names _computer, and the request goes to the same computer, so the
                // selection supplies only the type and path.
                foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter), command, input))
                {
                    string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                    if (record.Result.IsSuccessful)
                    {
                        _removeExclusionResult = $"Successfully removed exclusion on {computerName}.";
                    }
                    else
                    {
                        _removeExclusionResult = $"Could not remove exclusion on {computerName}.";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Exclusions is not refreshed, so the removed entry stays listed until RunAction runs
            // again.
            MessageBox.Show(_removeExclusionResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Shows the ExclusionManager dialog modally, then acts on which add button its view model
        /// reports. Custom sends the one typed entry; Premade sends a named set as one file request
        /// and then one registry request. Any other value, such as a dialog closed without adding,
        /// does nothing.
        /// </summary>
        private async void ExecuteAddExclusion()
        {
            var window = new ExclusionManager.ExclusionManager
            {
                Title = "Exclusion Manager - Add Exclusion(s)"
            };
            var dataContext = new ExclusionManagerViewModel();
            // ShowDialog blocks until the dialog closes, so Clicked and the other dialog fields
            // are final when they are read below.
            window.DataContext = dataContext; window.ShowDialog();
            if (dataContext.Clicked == ExclusionManagerViewModel.Add_Clicked.Custom)
            {
                var exclusion = dataContext.CustomExclusion;
                string command;
                List<Dictionary<string, object>> input = new List<Dictionary<string, object>>();
                // The entry counts as a registry key only if it starts with HKEY_LOCAL_MACHINE or
                // HKLM, with case ignored through ToUpper. Anything else is sent as a file path.
                // Example: hklm\Software\Test goes to AddRegistryExclusions, and C:\Data goes to
                // AddFileExclusions.
                if (exclusion.ToUpper().StartsWith("HKEY_LOCAL_MACHINE") || exclusion.ToUpper().StartsWith("HKLM"))
                {
                    command = "AddRegistryExclusions";
                    input.Add(new Dictionary<string, object>
                    {
                        {
                            "ComputerName", _computer.Name
                        },

                        {
                            "IPAddress", _computer.IpAddress
                        },

                        {
                            "RegistryKeys", new List<string>(){ exclusion}
                        }
                    });
                }
                else
                {
                    command = "AddFileExclusions";
                    input.Add(new Dictionary<string, object>
                    {
                        {
                            "ComputerName", _computer.Name
                        },

                        {
                            "IPAddress", _computer.IpAddress
                        },

                        {
                            "FilePaths", new List<string>(){ exclusion}
                        }
                    });
                }

                var client = _clientFactory.CreateClient();

                try
                {
                    foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter), command, input))
                    {
                        string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                        if (record.Result.IsSuccessful)
                        {
                            // Both outcome texts name _computer rather than the name in the
                            // returned record.
                            _addExclusionResult = $"Successfully added exclusion on {_computer.Name}.";
                        }
                        else
                        {
                            _addExclusionResult = $"Could not add exclusion on {_computer.Name}.";
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                MessageBox.Show(_addExclusionResult, "Success", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else if (dataContext.Clicked == ExclusionManagerViewModel.Add_Clicked.Premade)
            {
                // Both sets ignore case, so a path or key added twice with different casing within
                // one set is sent once.
                HashSet<string> fileExclusions = new(StringComparer.OrdinalIgnoreCase);
                HashSet<string> premaderegExclusions = new(StringComparer.OrdinalIgnoreCase);
                // The set is chosen by exact, case-sensitive comparison of SelectedExclusionSet
                // with fixed names. A name that matches none shows an error and returns before any
                // request is sent.
                if (dataContext.SelectedExclusionSet == "ConfigMgr Client")
                {
                    // Must exclude client data files DDM and Client Data Files because UWF calls the maxsize=0 at boot causing the CM client service to crash
                    fileExclusions.Add(@"C:\Windows\CCM\ComplRelayStore.sdf");
                    fileExclusions.Add(@"C:\Windows\CCM\StateMessageStore.sdf");
                    fileExclusions.Add(@"C:\Windows\CCM\CcmStore.sdf");
                    fileExclusions.Add(@"C:\Windows\CCM\InventoryStore.sdf");
                    fileExclusions.Add(@"C:\Windows\CCM\ClientEvents.sdf");
                    fileExclusions.Add(@"C:\Windows\CCM\DDMCache.sdf");
                    fileExclusions.Add(@"C:\Windows\CCM\UserAffinityStore.sdf");
                    fileExclusions.Add(@"C:\Windows\CCM\CertEnrollmentStore.sdf");

                    // Other CM Files to Exclude, if you don't have these files, the client will not start - Supported CB to 1902
                    fileExclusions.Add(@"C:\Windows\CCM\ServiceData");
                    fileExclusions.Add(@"C:\Windows\System32\Microsoft\Protect");
                    fileExclusions.Add(@"C:\ProgramData\Microsoft\Crypto");
                    premaderegExclusions.Add(@"HKLM\SOFTWARE\Microsoft\CCM\StateSystem");
                    premaderegExclusions.Add(@"HKLM\Software\Microsoft\SystemCertificates\SMS\Certificates");

                    fileExclusions.Add(@"C:\Program Files\Microsoft Security Client"); //This CM Version 2006 and above
                    fileExclusions.Add(@"C:\Windows\Windowsupdate.log");
                    fileExclusions.Add(@"C:\Windows\Temp\Mpcmdrun.log");
                    fileExclusions.Add(@"C:\ProgramData\Microsoft\Microsoft Antimalware"); //This CM Version 2006 and above
                    premaderegExclusions.Add(@"HKLM\SOFTWARE\Microsoft\Microsoft Antimalware");
                }
                else if (dataContext.SelectedExclusionSet == "Windows Defender")
                {
                    fileExclusions.Add(@"C:\Program Files\Windows Defender");
                    fileExclusions.Add(@"C:\ProgramData\Microsoft\Windows Defender");
                    fileExclusions.Add(@"C:\Windows\WindowsUpdate.log");
                    fileExclusions.Add(@"C:\Windows\Temp\MpCmdRun.log");
                    premaderegExclusions.Add(@"HKLM\SOFTWARE\Microsoft\Windows Defender");
                    premaderegExclusions.Add(@"HKLM\SYSTEM\CurrentControlSet\Services\WdBoot");
                    premaderegExclusions.Add(@"HKLM\SYSTEM\CurrentControlSet\Services\WdFilter");
                    premaderegExclusions.Add(@"HKLM\SYSTEM\CurrentControlSet\Services\WdNisSvc");
                    premaderegExclusions.Add(@"HKLM\SYSTEM\CurrentControlSet\Services\WdNisDrv");
                    premaderegExclusions.Add(@"HKLM\SYSTEM\CurrentControlSet\Services\WinDefend");
                }
                else if (dataContext.SelectedExclusionSet == "Windows")
                {
                    fileExclusions.Add(@"C:\Windows\WindowsUpdate.log");
                    fileExclusions.Add(@"C:\Windows\logs\WindowsUpdate");
                    premaderegExclusions.Add(@"HKLM\SOFTWARE\Policies\Microsoft\Windows\WiredL2\GP_Policy");
                    premaderegExclusions.Add(@"HKLM\SOFTWARE\Microsoft\dot3svc");
                    fileExclusions.Add(@"C:\ProgramData\Microsoft\dot3svc\Profiles\Interfaces");
                    premaderegExclusions.Add(@"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones");
                    premaderegExclusions.Add(@"HKLM\SYSTEM\CurrentControlSet\Control\TimeZoneInformation");
                    fileExclusions.Add(@"C:\ProgramData\Microsoft\Network\Downloader");
                    premaderegExclusions.Add(@"HKLM\Software\Microsoft\Windows\CurrentVersion\BITS\StateIndex");
                }
                else if (dataContext.SelectedExclusionSet == "Symantec")
                {
                    fileExclusions.Add(@"C:\ProgramData\Symantec");
                    fileExclusions.Add(@"C:\Users\All Users\Symantec");
                    fileExclusions.Add(@"C:\Program files\Symantec");
                    fileExclusions.Add(@"C:\Program files\common files\Symantec Shared");
                    fileExclusions.Add(@"C:\Program files(x86)\Symantec");
                    fileExclusions.Add(@"C:\Program files(x86)\common files\Symantec");
                }
                else if (dataContext.SelectedExclusionSet == "Trend Micro")
                {
                    fileExclusions.Add(@"C:\Program Files(x86)\Trend Micro\OfficeScan Client");
                    fileExclusions.Add(@"C:\Program Files\Trend Micro\OfficeScan Client");
                    fileExclusions.Add(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Trend Micro OfficeScan Client");
                    fileExclusions.Add(@"C:\Users\All Users\Microsoft\Windows\Start Menu\Programs\Trend Micro Endpoint");
                    fileExclusions.Add(@"C:\Windows\System32\dgagent");
                    fileExclusions.Add(@"C:\Windows\System32\drivers\sakfile.sys");
                    fileExclusions.Add(@"C:\Windows\System32\drivers\sakcd.sys");
                    premaderegExclusions.Add(@"HKLM\SOFTWARE\TrendMicro");
                    premaderegExclusions.Add(@"HKLM\SOFTWARE\Wow6432Node\TrendMicro\PC-cillinNTCorp");
                    premaderegExclusions.Add(@"HKLM\Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\OfficeScanNT");
                    premaderegExclusions.Add(@"HKLM\Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Run");
                    premaderegExclusions.Add(@"HKLM\SYSTEM\CurrentControlSet\Services");
                }
                else
                {
                    MessageBox.Show("No Exclusion Set Selected", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // All file paths go out in one request under FilePaths. A set that adds no
                // registry keys still sends the later registry request, with an empty list.
                var fileInput = new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object>
                    {
                        { "ComputerName", _computer.Name },
                        { "IPAddress", _computer.IpAddress },
                        { "FilePaths", fileExclusions.ToList() }
                    }
                };

                var client = _clientFactory.CreateClient();

                try
                {
                    // If this call throws, the method shows the error and returns before the
                    // registry request is built.
                    foreach (var record in await client.RunAction(nameof(UnifiedWriteFilter), "AddFileExclusions", fileInput)) 
                    {
                        string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                        if (record.Result.IsSuccessful)
                        {
                            _addPremadeFileExclusionResult = $"Successfully added exclusions on {computerName}.";
                        }
                        else
                        {
                            _addPremadeFileExclusionResult = $"Could not add exclusions on {computerName}.";
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                var regInput = new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object>
                    {
                        { "ComputerName", _computer.Name },
                        { "IPAddress", _computer.IpAddress },
                        { "RegistryKeys", premaderegExclusions.ToList() }
                    }
                };

                // A second client is created for the registry request, so the file and registry
                // calls use separate client instances.
                var clientRegistry = _clientFactory.CreateClient();

                try
                {
                    foreach (var record in await clientRegistry.RunAction(nameof(UnifiedWriteFilter), "AddRegistryExclusions", regInput))
                    {
                        string computerName = ((Dictionary<string, object>)record.InputParameters)["ComputerName"].ToString();
                        if (record.Result.IsSuccessful)
                        {
                            _addPremadeRegExclusionResult = $"Successfully added exclusions on {computerName}.";
                        }
                        else
                        {
                            // The failure text uses _computer.Name, while the success text uses
                            // the record's name.
                            _addPremadeRegExclusionResult = $"Could not add exclusions on {_computer.Name}.";
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Both outcome lines are shown in one box. Each holds the text of its last record
                // and may be left over from an earlier run, or null when no record ever set it,
                // and null adds nothing to the string.
                MessageBox.Show("Finished adding exclusion pack" + Environment.NewLine + _addPremadeFileExclusionResult + Environment.NewLine + _addPremadeRegExclusionResult, "Success", MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }
        }
    }
}
