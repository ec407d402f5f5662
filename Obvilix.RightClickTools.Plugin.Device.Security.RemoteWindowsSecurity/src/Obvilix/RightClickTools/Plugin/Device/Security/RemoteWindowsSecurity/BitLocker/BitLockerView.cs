/*
 * Shows the BitLocker state of a set of managed computers as volume groups and runs BitLocker
 * actions on the devices a user ticks. Refresh starts a background thread that creates a fresh
 * client, clears the grids on the UI dispatcher and runs the GetBitLockerStatus action for every
 * computer. The client's progress events then fill Items, grouped by a volume key, and its error
 * events fill Errors, grouped by message. The _activeClient field ties these together: events from
 * a client that is no longer the active one are dropped, so a second refresh cannot mix its rows
 * with the first. Each button handler checks a named permission, gathers the checked devices from
 * Items and hands a parameter list to a two-grid results window, except Encrypt, which opens its
 * own wizard window.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Analytics;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.BitLocker
{
    /// <summary>
    /// Tab view holding two levels of rows: each EncryptableVolume in Items is a group of volumes
    /// with identical reported state, and its own Items are the Device rows of the computers that
    /// reported that state.
    /// </summary>
    internal class BitLockerView : global::Plugin.Device.Security.RemoteWindowsSecurity.RemoteWindowsSecurityViewBase
    {
        /// <summary>
        /// Source of the client factory, permission service and window service used by refresh and
        /// by every action handler.
        /// </summary>
        private readonly IPluginServiceProvider _serviceProvider;
        /// <summary>
        /// The computers queried on each refresh; their ResourceID, Name and IpAddress become the
        /// input parameters that come back with each event.
        /// </summary>
        private readonly IList<ConfigMgrObject> _computers;
        /// <summary>
        /// Kept with _siteCode so every results window and the encrypt wizard get the same provider
        /// and site code that the base class was given.
        /// </summary>
        private readonly string _smsProvider;
        private readonly string _siteCode;
        /// <summary>
        /// Maps GetVolumeKey strings to the group row already in Items, so later devices with the
        /// same key join that group instead of adding a new one; cleared together with Items on
        /// refresh so the two stay in step.
        /// </summary>
        private Dictionary<string, EncryptableVolume> dictVolumes = new Dictionary<string, EncryptableVolume>();
        /// <summary>
        /// Maps an error message to its row in Errors, so each distinct message appears once with
        /// all the devices that hit it.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// The client of the latest refresh; written only on the UI dispatcher and compared with
        /// each event's sender to drop events from older clients.
        /// </summary>
        private IObvilixClient _activeClient;
        /// <summary>
        /// The encrypt wizard's first page and its window, kept referenced by the view; each
        /// Encrypt click replaces both.
        /// </summary>
        private EncryptPageController start;
        private Encrypt window;

        /// <summary>
        /// Stores the query inputs, sets the tab name and image key, and binds the two button menus
        /// to the handlers below; the base class receives the provider, site code, analytics
        /// client, a true flag and the license status. Nothing is queried here; rows appear only
        /// after Refresh runs.
        /// </summary>
        public BitLockerView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, 
            string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, 
            IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            Name = "BitLocker";
            ImageResourceKey = "Encryption";

            // Volume state actions; each Command wraps one of the private handlers below, and
            // Suspend, Resume and Decrypt send one request per checked volume.
            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand()
                {
                    Name = "Suspend",
                    Command = new Command(suspend)
                },
                new ButtonCommand()
                {
                    Name = "Resume",
                    Command = new Command(resume)
                },
                new ButtonCommand
                {
                    Name = "Decrypt",
                    Command = new Command(decrypt)
                },
                new ButtonCommand()
                {
                    Name = "Encrypt",
                    Command = new Command(encrypt)
                }
            };
            // Recovery key actions; the AD, Azure AD and forced recovery handlers send one request
            // per computer, while regeneration sends one per checked volume.
            Button2Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Backup Recovery Password to AD",
                    Command = new Command(adBackup)
                },
                new ButtonCommand
                {
                    Name = "Backup Recovery Password to Azure AD",
                    Command = new Command(azureAdBackup)
                },
                new ButtonCommand
                {
                    Name = "Force Recovery on Next Restart",
                    Command = new Command(forceRecovery)
                },
                new ButtonCommand
                {
                    Name = "Regenerate Recovery Password",
                    Command = new Command(regenerateRecoveryPassword)
                }
            };
            // RefreshCommand is get-only, so it can only be set in the constructor; it routes to
            // the Refresh override below.
            RefreshCommand = new RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// Marks the view as refreshed, lets the base class do its own refresh work, then runs the
        /// query on a separate thread so the UI thread stays responsive while the action runs.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            // IsBackground lets the process exit without waiting for a query that is still
            // running.
            var refreshThread = new Thread(refreshBackground)
            {
                IsBackground = true
            };
            refreshThread.Start();
        }

        /// <summary>
        /// Runs one status query. It is started as a thread entry point, so nothing awaits it; a
        /// failure from RunAction is caught below and shown as an error row instead.
        /// </summary>
        private async void refreshBackground()
        {
            Executing = true;
            // A new client per refresh gives each run its own identity, which the sender checks in
            // both event handlers rely on.
            var client = _serviceProvider.ClientFactory.CreateClient();
            // Invoke blocks until the UI thread has swapped the active client and cleared both
            // grids with their lookup dictionaries, so no result from the new client lands among
            // old rows. Setting _activeClient here also makes every later event from an older
            // client fail the sender check.
            Application.Current.Dispatcher.Invoke(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictVolumes.Clear();
                Errors.Clear();
                dictErrors.Clear();
                // Main content is switched on only when the license allows it; otherwise its
                // enabled state is left as it was.
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // One dictionary per computer; both handlers read these three keys back from
            // e.InputParameters, so the key names must match on both sides.
            var parameters = new List<Dictionary<string, object>>();
            foreach (var computer in _computers)
            {
                parameters.Add(new Dictionary<string, object>
                {
                    { "ResourceID", computer.ResourceID },
                    { "ComputerName", computer.Name },
                    { "IPAddress", computer.IpAddress }
                });
            }

            try
            {
                // Handlers are attached before RunAction so no progress or error event raised
                // during the run is missed. Each progress event carries one volume of one
                // computer, and each error event one failure of one computer.
                client.ActionProgress +=
                    StatusActionProgress;
                client.ActionError += StatusActionError;
                // Awaiting keeps Executing set until the action has finished for all computers or
                // thrown.
                await client.RunAction("BitLocker", "GetBitLockerStatus", parameters);
            }
            catch (Exception ex)
            {
                // A failure of the whole action becomes a single Errors row with no devices and no
                // dictErrors entry, so a later per-device error with the same message still
                // creates its own row.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Errors.Add(new Error
                    {
                        ErrorMessage = ex.Message
                    });
                });
            }
            
            // If another refresh has started in the meantime, the newer run owns Executing, so
            // this older run must leave it set.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// Groups per-computer failures by message: the first device with a message creates an
        /// Error row holding that event's ErrorUrl, and later devices with the same message are
        /// appended to that row's Devices. For example, three computers failing with identical text
        /// give one row listing three devices.
        /// </summary>
        private void StatusActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Checked inside the dispatcher call, the same thread that writes _activeClient,
                // so the comparison sees the current client.
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = e.InputParameters["ComputerName"] as string;
                string ipAddress = e.InputParameters["IPAddress"] as string;
                // The as casts yield null when a stored value has another type; for instance a
                // ResourceID boxed as int rather than uint becomes null here.
                uint? resourceId = e.InputParameters["ResourceID"] as uint?;
                string domain = "";

                // For a repeated message only the device is added; the row keeps the ErrorUrl of
                // the first event.
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ipAddress,
                        ResourceID = resourceId
                    });
                }
                else
                {
                    Error newError = new Error
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };
                    newError.Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ipAddress,
                        ResourceID = resourceId
                    });
                    // The lookup and the visible list get the same Error instance, so devices
                    // added later through dictErrors show up in the existing Errors row.
                    dictErrors.Add(e.ErrorMessage, newError);
                    Errors.Add(newError);
                }
            });
        }

        /// <summary>
        /// Builds the grouping key by joining drive letter, protection status, conversion status,
        /// encryption method and volume type with colons, then appending the key protectors joined
        /// by a comma and space. Two computers reporting drive C with the same status values and
        /// the same protectors in the same order get equal keys and share one group; the same
        /// protectors in a different order give a separate group.
        /// </summary>
        public static string GetVolumeKey(BitLockerVolumeStatus volume)
        {
            return volume.DriveLetter + ":"
                                      + volume.ProtectionStatus + ":"
                                      + volume.ConversionStatus + ":"
                                      + volume.EncryptionMethod + ":"
                                      + volume.VolumeType + ":" + string.Join(", ", volume.KeyProtectors);
        }

        /// <summary>
        /// Adds one reported volume to the grids: the device joins the existing group for its key,
        /// or a new group is built from the volume's shared fields. Per-device values such as disk
        /// size, encryption percentage and lock status live on Device, while the fields that make
        /// up the key live on EncryptableVolume, so all devices in a group share those.
        /// </summary>
        private void StatusActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // The cast runs on the raising thread; everything after it runs on the UI thread,
            // where refreshBackground also clears Items and both dictionaries.
            var volume = e.Result as BitLockerVolumeStatus;
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = e.InputParameters["ComputerName"] as string;
                string ipAddress = e.InputParameters["IPAddress"] as string;
                uint? resourceId = e.InputParameters["ResourceID"] as uint?;
                string key = GetVolumeKey(volume);
                // DiskSize is nullable: a null or non-positive size leaves 0. Otherwise bytes are
                // divided by 1024 three times to give GiB rounded to two places, e.g. 256060514304
                // bytes gives 238.4749... and then 238.47.
                double diskSize = 0;
                if (volume.DiskSize > 0)
                {
                    diskSize = volume.DiskSize.Value / 1024.0 / 1024.0 / 1024.0;
                    diskSize = Math.Round(diskSize, 2);
                }

                // Finds a group created by an earlier event of the same refresh, since dictVolumes
                // is cleared when each refresh starts.
                if (dictVolumes.TryGetValue(key, out var item))
                {
                    // Parent links the row back to its group, and Parameters keeps the input
                    // parameters; the cast succeeds only if InputParameters is a
                    // Dictionary<string, object> at runtime, as the ones built in
                    // refreshBackground are.
                    item.Items.Add(new Device(this)
                    {
                        ResourceID = resourceId,
                        ComputerName = computerName,
                        IP = ipAddress,
                        DiskSize = diskSize,
                        EncryptionPercentage = volume.EncryptionPercentage,
                        LockStatus = volume.LockStatus,
                        Parent = item,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });
                }
                else
                {
                    // The group takes its fields from the first volume seen for this key; later
                    // devices with the same key carry equal values for those fields, because those
                    // fields are part of the key. KeyProtectors is flattened to the same
                    // comma-joined text used in the key.
                    EncryptableVolume newVolume = new EncryptableVolume(this)
                    {
                        DriveLetter = volume.DriveLetter,
                        EncryptionMethod = volume.EncryptionMethod,
                        ProtectionStatus = volume.ProtectionStatus,
                        ConversionStatus = volume.ConversionStatus,
                        VolumeType = volume.VolumeType,
                        KeyProtectors = string.Join(", ", volume.KeyProtectors)
                    };
                    newVolume.Items.Add(new Device(this)
                    {
                        ResourceID = resourceId,
                        ComputerName = computerName,
                        IP = ipAddress,
                        DiskSize = diskSize,
                        EncryptionPercentage = volume.EncryptionPercentage,
                        LockStatus = volume.LockStatus,
                        Parent = newVolume,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });
                    // Recorded in the lookup and the visible list together, so the next event with
                    // this key finds the group.
                    dictVolumes.Add(key, newVolume);
                    Items.Add(newVolume);
                }
            });
        }

        /// <summary>
        /// Regenerates recovery passwords for each checked volume. One request is built per checked
        /// device row, with its computer and drive letter, so a computer with C and D both checked
        /// is sent twice. The label counts distinct computer names, so that case gives two requests
        /// and a count of 1.
        /// </summary>
        private async void regenerateRecoveryPassword()
        {
            // The permission name equals the action name passed to RunAction below, as in every
            // handler that calls RunAction; a denial shows a message box and stops before any
            // selection is read.
            bool hasPermission =
                await _serviceProvider.PermissionService.UserHasPermission("BitLocker",
                    "RegenerateBitLockerRecoveryKey");
            if (!hasPermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            var parameters = new List<Dictionary<string, object>>();
            var devices = new HashSet<string>();
            // Each element is cast to EncryptableVolume, the type StatusActionProgress adds to
            // Items, and its Device rows are scanned for checked ones.
            foreach (EncryptableVolume volume in Items)
            {
                foreach (Device device in volume.Items)
                {
                    if (device.IsChecked == true)
                    {
                        devices.Add(device.ComputerName);
                        parameters.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", device.ComputerName},
                            {"DriveLetter", volume.DriveLetter}
                        });
                    }
                }
            }

            // With nothing checked, no window opens and no request is sent.
            if (parameters.Count == 0)
            {
                return;
            }

            // A results window from the window service; its title, label, site code and provider
            // are set before it is shown.
            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Regenerate Recovery Key(s)";
            twoGrid.TopLabel = "Regenerating Recovery Key(s)/Password(s) for " + devices.Count + " devices";
            twoGrid.SiteCode = _siteCode;
            twoGrid.SmsProvider = _smsProvider;

            // Show is awaited so the window is open before RunAction starts; RunAction is not
            // awaited, so this handler returns while the window runs the action and lists the
            // results.
            await twoGrid.Show();
            twoGrid.RunAction("BitLocker", "RegenerateBitLockerRecoveryKey", parameters);
        }

        /// <summary>
        /// Builds one request per computer, not per volume: the Contains check skips a computer
        /// already added, so a computer with C and D both checked is sent once, carrying only its
        /// ComputerName.
        /// </summary>
        private async void forceRecovery()
        {
            bool hasPermission =
                await _serviceProvider.PermissionService.UserHasPermission("BitLocker", "ForceBitLockerRecovery");
            if (!hasPermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            var parameters = new List<Dictionary<string, object>>();
            var devices = new HashSet<string>();
            foreach (var encryptableVolume in Items)
            {
                EncryptableVolume volume = (EncryptableVolume) encryptableVolume;
                foreach (Device device in volume.Items)
                {
                    if (device.IsChecked == true && !devices.Contains(device.ComputerName))
                    {
                        devices.Add(device.ComputerName);
                        parameters.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", device.ComputerName}
                        });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Force BitLocker Recovery";
            twoGrid.TopLabel = "Deleting TPM Key Protector for " + devices.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;

            await twoGrid.Show();
            twoGrid.RunAction("BitLocker", "ForceBitLockerRecovery", parameters);
        }

        /// <summary>
        /// Backs up the numerical password protector to Azure AD once per checked computer,
        /// deduplicated the same way as forceRecovery; no drive letter is sent.
        /// </summary>
        private async void azureAdBackup()
        {
            bool hasPermission =
                await _serviceProvider.PermissionService.UserHasPermission("BitLocker", "BackupProtectorToAzureAD");
            if (!hasPermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }
            var parameters = new List<Dictionary<string, object>>();
            var devices = new HashSet<string>();
            foreach (var encryptableVolume in Items)
            {
                EncryptableVolume volume = (EncryptableVolume) encryptableVolume;
                foreach (Device device in volume.Items)
                {
                    if (device.IsChecked == true && !devices.Contains(device.ComputerName))
                    {
                        devices.Add(device.ComputerName);
                        parameters.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", device.ComputerName}
                        });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Backup Recovery Key (Numerical Password Protector) to AzureAD";
            twoGrid.TopLabel =
                "Backing up recovery keys for " + devices.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;

            await twoGrid.Show();
            twoGrid.RunAction("BitLocker", "BackupProtectorToAzureAD", parameters);
        }

        /// <summary>
        /// Same per-computer selection and deduplication as the Azure AD backup, but runs the
        /// BackupProtectorToAD action.
        /// </summary>
        private async void adBackup()
        {
            bool hasPermission =
                await _serviceProvider.PermissionService.UserHasPermission("BitLocker", "BackupProtectorToAD");
            if (!hasPermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }
            var parameters = new List<Dictionary<string, object>>();
            var devices = new HashSet<string>();
            foreach (var encryptableVolume in Items)
            {
                EncryptableVolume volume = (EncryptableVolume) encryptableVolume;
                foreach (Device device in volume.Items)
                {
                    if (device.IsChecked == true && !devices.Contains(device.ComputerName))
                    {
                        devices.Add(device.ComputerName);
                        parameters.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", device.ComputerName}
                        });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Backup Recovery Key (Numerical Password Protector) to AD";
            twoGrid.TopLabel =
                "Backing up recovery keys for " + devices.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;

            await twoGrid.Show();
            twoGrid.RunAction("BitLocker", "BackupProtectorToAD", parameters);
        }

        /// <summary>
        /// Collects checked devices on volumes whose ConversionStatus is FullyDecrypted, groups
        /// them by volume type into one EncryptParameters per type, and opens the encryption wizard
        /// with the result. Volumes in any other conversion state, and volume types other than Os,
        /// Removable and Fixed, are skipped. Unlike the other handlers it opens no results window
        /// itself, handing provider, site code and service provider to EncryptPageController
        /// instead.
        /// </summary>
        private async void encrypt()
        {
            bool hasPermission =
                await _serviceProvider.PermissionService.UserHasPermission("BitLocker", "EncryptVolume");
            if (!hasPermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            // Keyed by volume type, so each type holds one EncryptParameters that collects all its
            // computer and drive pairs.
            Dictionary<VolumeTypes, EncryptParameters> parameters = new Dictionary<VolumeTypes, EncryptParameters>();

            // These flags tell the page controller which volume kinds were selected; each turns
            // true at the first matching device. Example: C: of type Os checked on two computers
            // and E: of type Removable on one give an Os entry with two pairs and a Removable
            // entry with one pair, containsOs and containsRemovable true, containsOther false.
            var containsOs = false;
            var containsRemovable = false;
            var containsOther = false;

            foreach (EncryptableVolume volume in Items)
            {
                if (volume.ConversionStatus == ConversionStates.FullyDecrypted)
                {
                    foreach (Device device in volume.Items)
                    {
                        if (device.IsChecked == true)
                        {
                            if (volume.VolumeType == VolumeTypes.Os)
                            {
                                containsOs = true;
                                // The entry for a type is created on first use and then reused for
                                // later devices of the same type.
                                if (!parameters.ContainsKey(VolumeTypes.Os))
                                {
                                    parameters.Add(VolumeTypes.Os, new EncryptParameters
                                    {
                                        Type = VolumeTypes.Os
                                    });
                                }

                                parameters[VolumeTypes.Os].computers.Add(new ComputerVolumeCombo
                                {
                                    ComputerName = device.ComputerName,
                                    DriveLetter = volume.DriveLetter
                                });
                            }
                            else if (volume.VolumeType == VolumeTypes.Removable)
                            {
                                containsRemovable = true;
                                if (!parameters.ContainsKey(VolumeTypes.Removable))
                                {
                                    parameters.Add(VolumeTypes.Removable, new EncryptParameters
                                    {
                                        Type = VolumeTypes.Removable
                                    });
                                }

                                parameters[VolumeTypes.Removable].computers.Add(new ComputerVolumeCombo
                                {
                                    ComputerName = device.ComputerName,
                                    DriveLetter = volume.DriveLetter
                                });
                            }
                            else if (volume.VolumeType == VolumeTypes.Fixed)
                            {
                                // Fixed volumes set containsOther, which the controller receives
                                // as its second argument.
                                containsOther = true;
                                if (!parameters.ContainsKey(VolumeTypes.Fixed))
                                {
                                    parameters.Add(VolumeTypes.Fixed, new EncryptParameters
                                    {
                                        Type = VolumeTypes.Fixed
                                    });
                                }

                                parameters[VolumeTypes.Fixed].computers.Add(new ComputerVolumeCombo
                                {
                                    ComputerName = device.ComputerName,
                                    DriveLetter = volume.DriveLetter
                                });
                            }
                        }
                    }
                }
            }

            // The view model's CurrentNode starts at the page controller built from the grouped
            // parameters; Show does not block, so this handler returns with the wizard still open.
            window = new Encrypt();
            EncryptViewModel vm = new EncryptViewModel();
            start = new EncryptPageController(containsOs, containsOther, containsRemovable, parameters, _serviceProvider, _smsProvider, _siteCode);
            vm.CurrentNode = start;
            window.DataContext = vm;
            window.Show();
        }

        /// <summary>
        /// Decrypts each checked volume, with one request per checked device row carrying its
        /// computer and drive letter. The number in the label is the count of distinct computer
        /// names, so two checked volumes on one computer give two requests and a count of 1.
        /// </summary>
        private async void decrypt()
        {
            bool hasPermission =
                await _serviceProvider.PermissionService.UserHasPermission("BitLocker", "DecryptVolume");
            if (!hasPermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }
            var parameters = new List<Dictionary<string, object>>();
            var devices = new HashSet<string>();
            foreach (EncryptableVolume volume in Items)
            {
                foreach (Device device in volume.Items)
                {
                    if (device.IsChecked == true)
                    {
                        devices.Add(device.ComputerName);
                        parameters.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", device.ComputerName},
                            {"DriveLetter", volume.DriveLetter}
                        });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Decrypt Volume(s)";
            twoGrid.TopLabel = "Decrypting " + devices.Count + " volumes";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;

            await twoGrid.Show();
            twoGrid.RunAction("BitLocker", "DecryptVolume", parameters);
        }

        /// <summary>
        /// Resumes protection on each checked volume, selecting rows and building requests the same
        /// way as decrypt.
        /// </summary>
        private async void resume()
        {
            bool hasPermission =
                await _serviceProvider.PermissionService.UserHasPermission("BitLocker", "ResumeBitLockerVolume");
            if (!hasPermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }
            var parameters = new List<Dictionary<string, object>>();
            var devices = new HashSet<string>();
            foreach (EncryptableVolume volume in Items)
            {
                foreach (Device device in volume.Items)
                {
                    if (device.IsChecked == true)
                    {
                        devices.Add(device.ComputerName);
                        parameters.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", device.ComputerName},
                            {"DriveLetter", volume.DriveLetter}
                        });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Resume BitLocker On Volume";
            twoGrid.TopLabel = "Resuming BitLocker on " + devices.Count + " volumes";
            twoGrid.SiteCode = _siteCode;
            twoGrid.SmsProvider = _smsProvider;

            await twoGrid.Show();
            twoGrid.RunAction("BitLocker", "ResumeBitLockerVolume", parameters);
        }

        /// <summary>
        /// Suspends protection on each checked volume, with the same per-volume selection as resume
        /// and the same distinct-computer count in its label.
        /// </summary>
        private async void suspend()
        {
            bool hasPermission =
                await _serviceProvider.PermissionService.UserHasPermission("BitLocker",
                    "SuspendBitLockerVolume");
            if (!hasPermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }
            var parameters = new List<Dictionary<string, object>>();
            var devices = new HashSet<string>();
            foreach (EncryptableVolume volume in Items)
            {
                foreach (Device device in volume.Items)
                {
                    if (device.IsChecked == true)
                    {
                        devices.Add(device.ComputerName);
                        parameters.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", device.ComputerName},
                            {"DriveLetter", volume.DriveLetter}
                        });
                    }
                }
            }

            if (parameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Suspend BitLocker On Volume";
            twoGrid.TopLabel = "Suspending BitLocker on " + devices.Count + " volumes";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;

            await twoGrid.Show();
            twoGrid.RunAction("BitLocker", "SuspendBitLockerVolume", parameters);
        }
    }
}
