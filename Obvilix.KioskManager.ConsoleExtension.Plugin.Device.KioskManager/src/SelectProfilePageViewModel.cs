/*
 * Lists the kiosk profiles fetched from the KioskManager plugin through a client made by the
 * factory, and creates, copies, imports, exports, renames and deletes them. Commands run on the UI
 * thread so they can show dialogs, then hand the server call to a new background thread. Each
 * background operation sets Executing, calls one KioskManager action and ends with
 * LoadProfilesBackgroundThread, which rebuilds Profiles and clears Executing. Profiles is an
 * ObservableCollection bound to the UI, so it is changed only through the application dispatcher,
 * and reloads are serialized by a semaphore.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using Obvilix.Windows.Input;
using Plugin.Device.KioskManager.ManageProfiles;
using Plugin.Device.KioskManager;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager
{
    public class SelectProfilePageViewModel : ViewModelBase
    {

        private readonly ILogger _logger;
        private readonly IObvilixClientFactory _clientFactory;
        /// <summary>
        /// Allows one reload at a time. Without it, two overlapping reloads could each clear the
        /// list and then both add their results, leaving every profile listed twice.
        /// </summary>
        private readonly SemaphoreSlim _loadLock = new SemaphoreSlim(1, 1);

        public ObservableCollection<LabManagementConfiguratorProfileViewModel> Profiles { get; set; }

        private LabManagementConfiguratorProfileViewModel _selectedProfile;
        public LabManagementConfiguratorProfileViewModel SelectedProfile
        {
            // Selection changes raise PropertyChanged, which SelectProfileController uses to
            // update IsInputComplete.
            get => _selectedProfile; set => SetProperty(ref _selectedProfile, value, nameof(SelectedProfile));
        }

        public string Title { get; set; }

        public string Description { get; set; }

        public Command DeleteProfile { get; set; }
        public Command NewProfile { get; set; }
        public Command CopyProfile { get; set; }
        public Command ImportProfile { get; set; }
        public Command ExportProfile { get; set; }
        public Command RenameProfile { get; set; }

        /// <summary>
        /// True while a background operation runs; each operation sets it, and only the end of a
        /// reload clears it.
        /// </summary>
        private bool _executing;
        public bool Executing
        {
            get => _executing;
            set => SetProperty(ref _executing, value, nameof(Executing));
        }

        private bool _rightClickEnabled;
        /// <summary>
        /// When true, reloads also keep profiles with empty text; the controller sets it from
        /// enableRightClick.
        /// </summary>
        public bool RightClickEnabled
        {
            get => _rightClickEnabled;
            set => SetProperty(ref _rightClickEnabled, value, nameof(RightClickEnabled));
        }

        public SelectProfilePageViewModel(string title, string description, IObvilixClientFactory clientFactory, ILogger logger)
        {
            Profiles = new ObservableCollection<LabManagementConfiguratorProfileViewModel>();
            DeleteProfile = new Command(ExecuteDeleteProfile);
            NewProfile = new Command(ExecuteNewProfile);
            CopyProfile = new Command(ExecuteCopyProfile);
            ExportProfile = new Command(ExecuteExportProfile);
            ImportProfile = new Command(ExecuteImportProfile);
            RenameProfile = new Command(ExecuteRenameProfile);

            Title = title;
            Description = description;
            _clientFactory = clientFactory;
            _logger = logger;

            // Loading starts in the constructor on its own thread, so the view model is usable
            // before the list arrives.
            LoadProfiles();
        }

        private void ExecuteNewProfile()
        {
            var editor = new Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.ManageProfiles.SelectWizardPagesPage(_logger);
            // A cancelled or closed editor adds nothing.
            if (editor.ShowDialog() != true)
            {
                return;
            }

            var xml = editor.GetProfile();
            // The editor's profile text is captured on the UI thread before the background thread
            // starts.
            new Thread(() => NewProfileBackgroundThread(xml)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs on a thread with no synchronization context, so code after an await can continue on
        /// a thread pool thread; this is why access to the UI collection goes through the
        /// dispatcher.
        /// </summary>
        private async void NewProfileBackgroundThread(string xml)
        {
            Executing = true;

            var nameAcceptable = false;
            var count = 1;
            string name = "";
            // Takes a copy of the list on the UI thread, since the collection belongs to that
            // thread.
            var profiles = Application.Current.Dispatcher.Invoke(() => Profiles.ToList());
            // Picks the first free name of the form "New Profile N", comparing names without
            // regard to case. With "New Profile 1" and "new profile 2" present, 1 and 2 are
            // rejected and "New Profile 3" is used.
            while (!nameAcceptable)
            {
                name = "New Profile " + count;
                nameAcceptable = true;
                foreach (var profile in profiles)
                {
                    if (profile.Name.ToLower() == name.ToLower())
                    {
                        nameAcceptable = false;
                    }
                }
                count++;

            }
            var client = _clientFactory.CreateClient();
            // Errors the server reports arrive through ActionError and are shown in a message box;
            // exceptions thrown by the call are only logged.
            client.ActionError += NewProfileClient_ActionError;

            try
            {
                var profile = new LabManagementConfiguratorProfile
                {
                    Name = name,
                    Profile = xml
                };

                var inputParameters = new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object>
                    {
                        { "Profile", profile }
                    }
                };

                await client.RunAction("KioskManager", "SaveProfile", inputParameters);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "newProfileBackgroundThread()");
            }

            // Reload the profiles
            LoadProfilesBackgroundThread();
        }

        private void ExecuteDeleteProfile()
        {
            if (SelectedProfile == null)
            {
                return;
            }

            // Only an explicit No stops the delete.
            if (MessageBox.Show("Are you sure you want to delete " + SelectedProfile.Name + "?",
                    "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            new Thread(DeleteProfileBackgroundThread) { IsBackground = true }.Start();
        }

        private async void DeleteProfileBackgroundThread()
        {
            // Deletes by the name of the profile that is selected when this thread runs; the
            // server action takes only the name.
            if (SelectedProfile == null)
            {
                return;
            }

            Executing = true;

            // A new client is made for each operation, and the error handler is attached to that
            // client only.
            var client = _clientFactory.CreateClient();
            // Delete errors are only logged, with no message box.
            client.ActionError += DeleteProfileClient_ActionError;

            try
            {
                var inputParameters = new List<Dictionary<string, object>>();
                var lmProfile = SelectedProfile.ToProfile();
                inputParameters.Add(new Dictionary<string, object>
                {
                    { "ProfileName", lmProfile.Name }
                });
                await client.RunAction("KioskManager", "DeleteProfile", inputParameters);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "deleteProfileBackgroundThread()");
            }

            // Reload the profiles
            LoadProfilesBackgroundThread();
        }

        private void DeleteProfileClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            _logger.LogError("deleteProfileClient_ActionError: " + e.ErrorMessage);
        }

        private void ExecuteCopyProfile()
        {
            new Thread(CopyProfileBackground) { IsBackground = true }.Start();
        }

        private async void CopyProfileBackground()
        {
            // With nothing selected, the copy ends before Executing is set, so no reload runs.
            if (SelectedProfile == null)
            {
                return;
            }

            Executing = true;

            var client = _clientFactory.CreateClient();
            client.ActionError += NewProfileClient_ActionError;

            try
            {
                var inputParameters = new List<Dictionary<string, object>>();
                // The copy keeps the profile text and appends " - Copy" to the name, so "Lobby"
                // becomes "Lobby - Copy".
                var profile = new LabManagementConfiguratorProfile
                {
                    Name = SelectedProfile.Name + " - Copy",
                    Profile = SelectedProfile.Profile
                };
                inputParameters.Add(new Dictionary<string, object>
                {
                    { "Profile", profile }
                });
                await client.RunAction("KioskManager", "SaveProfile", inputParameters);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "copyProfileBackground()");
            }
            // Reload the profiles
            LoadProfilesBackgroundThread();
        }

        /// <summary>
        /// Shared by new, copy and import: it logs the server's error text and shows it to the
        /// user.
        /// </summary>
        private void NewProfileClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            _logger.LogError("NewProfileClient_ActionError() - " + e.ErrorMessage);
            MessageBox.Show(e.ErrorMessage);

        }

        private void ExecuteRenameProfile() 
        {

            if (SelectedProfile == null)
                return;

            // The old name is kept before the dialog opens and is sent to the server as the key
            // for the rename.
            string oldName = SelectedProfile.Name;

            var viewModel = new RenameDialogViewModel(oldName);
            var dialog = new RenameDialog
            {
                DataContext = viewModel
            };

            if (dialog.ShowDialog() == true)
            {
                string newName = viewModel.NewName;

                // The comparison is case-sensitive, so changing "lobby" to "Lobby" counts as a
                // rename, while an unchanged name sends nothing.
                if (!newName.Equals(oldName)) 
                {
                   new Thread(() => RenameProfileBackground(oldName, newName)){ IsBackground = true }.Start();
                }
            }
        }

        private async void RenameProfileBackground(string oldName, string newName)
        {
            Executing = true;

            var client = _clientFactory.CreateClient();
            // Rename errors are only logged.
            client.ActionError += RenameProfileClient_ActionError;

            try
            {
                var inputParameters = new List<Dictionary<string, object>>
                    {
                        new Dictionary<string, object>
                        {
                            { "OldName", oldName },
                            { "NewName", newName }
                        }
                    };

                    

                await client.RunAction("KioskManager", "RenameProfile", inputParameters);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "renameProfileBackground()");
            }

            // Reload the profiles
            LoadProfilesBackgroundThread();
        }

        private void RenameProfileClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            _logger.LogError("renameProfileClient_ActionError: " + e.ErrorMessage);
        }

        private void ExecuteExportProfile()
        {
            // Exports only when the selected profile has text; an empty profile or no selection
            // does nothing.
            if (string.IsNullOrEmpty(SelectedProfile?.Profile))
            {
                return;
            }

            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = ".xml",
                Filter = "XML documents (.xml)|*.xml"
            };

            if (saveFileDialog.ShowDialog() == true)
            {
                try
                {
                    // Writes the profile text unchanged; only I/O and access errors are caught,
                    // logged and shown.
                    File.WriteAllText(saveFileDialog.FileName, SelectedProfile.Profile);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    _logger.LogError(ex, "ExecuteExportProfile()");
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void ExecuteImportProfile()
        {
            LabManagementConfiguratorProfile profile;

            var openFileDialog = new OpenFileDialog
            {
                DefaultExt = ".xml",
                Filter = "XML documents (.xml)|*.xml"
            };

            if (openFileDialog.ShowDialog() == true)
            {
                string xml;
                try
                {
                    // A read failure is logged and shown, and it ends the import with nothing
                    // saved.
                    xml = File.ReadAllText(openFileDialog.FileName);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    _logger.LogError(ex, "ExecuteImportProfile()");
                    MessageBox.Show(ex.Message);
                    return;
                }
                // The file name without its extension becomes the profile name, so Lobby.xml is
                // saved as "Lobby", and the file text is stored as the profile exactly as read.
                var name = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                profile = new LabManagementConfiguratorProfile
                {
                    Name = name,
                    Profile = xml
                };
                new Thread(() => SaveProfileBackgroundThread(profile)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Saves a finished profile with the KioskManager SaveProfile action, as import does;
        /// server errors go to the new-profile handler.
        /// </summary>
        private async void SaveProfileBackgroundThread(LabManagementConfiguratorProfile profile)
        {
            Executing = true;

            var client = _clientFactory.CreateClient();
            client.ActionError += NewProfileClient_ActionError;

            try
            {
                var inputParameters = new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object>
                    {
                        { "Profile", profile }
                    }
                };

                await client.RunAction("KioskManager", "SaveProfile", inputParameters);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "saveProfileBackgroundThread()");
            }

            // Reload the profiles
            LoadProfilesBackgroundThread();
        }

        private void LoadProfiles()
        {
            // Loading runs on its own thread so the server call does not block the UI.
            new Thread(LoadProfilesBackgroundThread) { IsBackground = true }.Start();
        }

        private async void LoadProfilesBackgroundThread()
        {
            // Waits for any running reload to finish before touching the list.
            await _loadLock.WaitAsync();
            Executing = true;
            Application.Current.Dispatcher.Invoke(() =>
            {
                // The list is emptied before the fetch, so it stays empty while the server is
                // queried.
                Profiles.Clear();
            });

            var client = _clientFactory.CreateClient();
            var tempProfiles = new List<LabManagementConfiguratorProfileViewModel>();
            try
            {
                // Retrieve profile names
                var results = await client.RunAction("KioskManager", "ListProfiles");

                foreach (var result in results)
                {
                    // Only successful results that carry a profile are used; any other result is
                    // logged with its error text and skipped.
                    if (result.Result.IsSuccessful && result.Result.Result is LabManagementConfiguratorProfile profile)
                    {
                        var viewModel = new LabManagementConfiguratorProfileViewModel(profile);

                        // Only add profiles with content.  There may be a KioskProfileRegistryEntry entry with no content.
                        if (!string.IsNullOrEmpty(viewModel.Profile) || RightClickEnabled)
                        {
                            tempProfiles.Add(viewModel);
                        }
                    }
                    else
                    {
                        _logger.LogError("loadProfileClientActionError: " + result.Result.ErrorMessage);
                    }
                }

                // Sorted by name off the UI thread, then added in a single dispatcher call.
                var sortedProfiles = tempProfiles.OrderBy(p => p.Name).ToList();
                Application.Current.Dispatcher.Invoke(() =>
                {
                    foreach (var profile in sortedProfiles)
                    {
                        Profiles.Add(profile);
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "loadProfilesBackgroundThread()");
            }
            // Also runs after a failure caught above, so Executing is cleared and the lock
            // released once the fetch has ended.
            Executing = false;
            _loadLock.Release();
        }
    }
}
