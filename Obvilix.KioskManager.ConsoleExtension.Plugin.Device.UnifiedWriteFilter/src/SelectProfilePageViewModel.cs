/*
 * Backs the profile selection page. It holds the write filter profiles fetched through remote
 * "UnifiedWriteFilter" actions, tracks the current selection, and turns the page's commands into
 * those actions. New, copy, delete, import and rename each run on their own background thread:
 * they set Executing, send one SaveProfile or DeleteProfile action through a newly created client,
 * and then call LoadProfilesBackgroundThread. That reload rebuilds Profiles on the UI dispatcher
 * and clears Executing. Export and import move a single profile to and from an XML file using
 * DataContractSerializer and file dialogs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;
using Obvilix.Windows.Input;
using System.Diagnostics;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Client;
using System.ComponentModel;
using System.Windows;
using System.Runtime.Serialization;
using System.IO;
using Microsoft.Extensions.Logging;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter
{
    public class SelectProfilePageViewModel : INotifyPropertyChanged
    {
        private UnifiedWriteFilterProfileViewModel _selectedProfile;
        private readonly ILogger<SelectProfilePageViewModel> _logger;
        private readonly ILogger<UnifiedWriteFilterProfileViewModel> _unifiedLogger;
        private readonly IObvilixClientFactory _clientFactory;
        /// <summary>
        /// Each reload fills this with new view model instances, so instances from an earlier load
        /// are never reused.
        /// </summary>
        public ObservableCollection<UnifiedWriteFilterProfileViewModel> Profiles { get; set; }
        /// <summary>
        /// The setter raises "SelectedProfile", which SelectProfileController listens for to
        /// recompute IsInputComplete.
        /// </summary>
        public UnifiedWriteFilterProfileViewModel SelectedProfile
        {
            get
            {
                return _selectedProfile;
            }
            set
            {
                _selectedProfile = value;
                this.OnPropertyChanged("SelectedProfile");
            }
        }

        public string Title { get; set; }

        public string Description { get; set; }

        public Command DeleteProfile { get; set; }

        public Command NewProfile { get; set; }

        public Command CopyProfile { get; set; }

        public Command ImportProfile { get; set; }
        public Command ExportProfile { get; set; }

        private bool _executing;
        /// <summary>
        /// Set to true at the start of each background action and back to false only at the end of
        /// LoadProfilesBackgroundThread. The change event is raised on whichever thread assigns the
        /// value.
        /// </summary>
        public bool Executing
        {
            get { return _executing; }
            set
            {
                _executing = value;
                OnPropertyChanged("Executing");
            }
        }

        private bool _rightClickEnabled;
        public bool RightClickEnabled
        {
            get { return _rightClickEnabled; }
            set
            {
                _rightClickEnabled = value;
                OnPropertyChanged("RightClickEnabled");
            }
        }

        /// <summary>
        /// The five commands are wired to their Execute methods. LoadProfiles then starts the first
        /// fetch on a background thread, so Profiles is still empty when the constructor returns.
        /// </summary>
        public SelectProfilePageViewModel(string title, string description,
            IObvilixClientFactory clientFactory, ILogger<SelectProfilePageViewModel> logger, ILogger<UnifiedWriteFilterProfileViewModel> unifiedlogger)
        {
            Profiles = new ObservableCollection<UnifiedWriteFilterProfileViewModel>();
            DeleteProfile = new Command(ExecuteDeleteProfile, true);
            NewProfile = new Command(ExecuteNewProfile, true);
            CopyProfile = new Command(ExecuteCopyProfile, true);
            ExportProfile = new Command(ExecuteExportProfile, true);
            ImportProfile = new Command(ExecuteImportProfile, true);

            Title = title;
            Description = description;
            _clientFactory = clientFactory;
            _logger = logger;
            _unifiedLogger = unifiedlogger;
            LoadProfiles();

        }

        private void ExecuteNewProfile()
        {
            // The work runs on a background thread so the UI thread is not blocked while the name
            // is chosen and the remote call is made.
            var backgroundThread = new System.Threading.Thread(newProfileBackgroundThread);
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        /// <summary>
        /// Picks the first name "New Profile N", counting up from 1, that no existing profile uses
        /// ignoring case. For example, with "New Profile 1" and "new profile 2" already in the
        /// list, N=1 and N=2 both collide, so the result is "New Profile 3".
        /// </summary>
        private async void newProfileBackgroundThread()
        {
            Executing = true;
            bool uniqueName = false;
            int i = 1;
            string newProfileName = "";
            while (!uniqueName)
            {
                newProfileName = "New Profile " + i;
                uniqueName = true;
                // Takes a copy of Profiles on the UI dispatcher on every pass, so the loop never
                // enumerates the collection while the UI thread might be changing it.
                foreach (var p in Application.Current.Dispatcher.Invoke(() => new List<UnifiedWriteFilterProfileViewModel>(Profiles)))
                {
                    if (p.Name.ToLower() == newProfileName.ToLower())
                        uniqueName = false;
                }
                i++;
            }
            IObvilixClient addProfileClient = _clientFactory.CreateClient();
            addProfileClient.ActionError += NewProfileClient_ActionError;
            try
            {
                // Default settings for a new profile: a new Guid, empty file and registry
                // exclusion lists, and a RAM overlay of size 2048.
                var profile = new Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile()
                {
                    Name = newProfileName,
                    Guid = Guid.NewGuid(),
                    FileExclusions = new List<string>(),
                    OverlaySize = 2048,
                    OverlayType = Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.OverlayType.Ram,
                    RegistryExclusions = new List<string>()
                };
                var parameters = new List<Dictionary<string, object>>()
                {
                    new Dictionary<string, object>() {{ "Profile", profile }}
                };
                // The results are not inspected. Failures reported by the client arrive through
                // NewProfileClient_ActionError, and thrown exceptions are handled by the catch
                // below.
                var results = await addProfileClient.RunAction("UnifiedWriteFilter", "SaveProfile", parameters);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "newProfileBackgroundThread()");
                MessageBox.Show(e.Message);
            }
            // Reloads whether or not the save succeeded. The reload is also what sets Executing
            // back to false.
            LoadProfilesBackgroundThread();

        }

        private void ExecuteDeleteProfile()
        {
            if (SelectedProfile == null)
                return;
            // Answering No cancels the delete before any thread is started.
            if (MessageBox.Show("Are you sure you want to delete " + SelectedProfile.Name + "?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
                return;
            var backgroundThread = new System.Threading.Thread(deleteProfileBackgroundThread);
            backgroundThread.IsBackground = true;
            backgroundThread.Start();

        }

        private async void deleteProfileBackgroundThread()
        {
            // Checked again because this runs later on its own thread, and the selection is read
            // once more when the parameters are built.
            if (SelectedProfile == null)
                return;
            Executing = true;

            IObvilixClient deleteProfileClient = _clientFactory.CreateClient();
            deleteProfileClient.ActionError += DeleteProfileClient_ActionError;
            try
            {
                // The server identifies the profile to delete only by its Guid, passed under the
                // key "ProfileID".
                var parameters = new List<Dictionary<string, object>>()
                {
                    new Dictionary<string, object>() {{ "ProfileID", SelectedProfile.Guid }}
                };
                var results = await deleteProfileClient.RunAction("UnifiedWriteFilter", "DeleteProfile", parameters);
            }
            catch (Exception e)
            {
                // Unlike new, copy and save, a failure here is only logged and shows no message
                // box.
                _logger.LogError("deleteProfileBackgroundThread()", e);
            }
            LoadProfilesBackgroundThread();

        }

        /// <summary>
        /// Logs the error reported by the delete client; the reload that follows still runs.
        /// </summary>
        private void DeleteProfileClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            _logger.LogError("deleteProfileClient_ActionError: " + e.ErrorMessage);
        }

        private void ExecuteCopyProfile()
        {
            var backgroundThread = new System.Threading.Thread(CopyProfileBackground);
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        private async void CopyProfileBackground()
        {
            // With no selection this returns before setting Executing, so the busy flag never gets
            // stuck on.
            if (SelectedProfile == null)
                return;
            Executing = true;

            IObvilixClient newProfileClient = _clientFactory.CreateClient();
            newProfileClient.ActionError += NewProfileClient_ActionError;
            try
            {
                var parameters = new List<Dictionary<string, object>>();
                var source = SelectedProfile.ToProfile();
                // The copy takes the exclusions, overlay size and overlay type from ToProfile() of
                // the selection; only Name and Guid change. A profile named "Kiosk A" becomes
                // "Kiosk A - Copy", and no uniqueness check is made.
                var profile = new Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile()
                {
                    Name = SelectedProfile.Name + " - Copy",
                    Guid = Guid.NewGuid(),
                    FileExclusions = source.FileExclusions,
                    OverlaySize = source.OverlaySize,
                    OverlayType = source.OverlayType,
                    RegistryExclusions = source.RegistryExclusions

                }; 
                var paramsDict = new Dictionary<string, object>() { { "Profile", profile }};
                parameters.Add(paramsDict);

                var results = await newProfileClient.RunAction("UnifiedWriteFilter", "SaveProfile", parameters);

            }
            catch (Exception e)
            {
                _logger.LogError(e, "copyProfileBackground()");
                MessageBox.Show(e.Message);
            }

            LoadProfilesBackgroundThread();
        }

        /// <summary>
        /// Shared by the new, copy and save clients: it logs the reported error and shows it in a
        /// message box.
        /// </summary>
        private void NewProfileClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            _logger.LogError("NewProfileClient_ActionError() - " + e.ErrorMessage);
            MessageBox.Show(e.ErrorMessage);
        }

        /// <summary>
        /// Saves the whole selected profile, including its new name, under its existing Guid.
        /// ToProfile() runs on the calling thread before the background thread starts, and the
        /// result is passed to it as the thread start parameter.
        /// </summary>
        private void RenameProfile(string oldName, string newName)
        {
            var backgroundThread = new System.Threading.Thread(SaveProfileBackgroundThread);
            backgroundThread.IsBackground = true;
            backgroundThread.Start(SelectedProfile.ToProfile());
        }

        private void RenameProfileClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            _logger.LogError("renameProfileClient_ActionError: " + e.ErrorMessage);
        }

        private void ExecuteExportProfile()
        {
            // Does nothing when no profile is selected or when the dialog is cancelled; otherwise
            // it writes the XML produced by SerializeProfile to the chosen file.
            if (SelectedProfile == null)
                return;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML documents (.xml)|*.xml";
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                File.WriteAllText(dlg.FileName, SerializeProfile(SelectedProfile.ToProfile()));
            }
        }
        private void ExecuteImportProfile()
        {
            OpenFileDialog dlg = new OpenFileDialog();

            // Modify open file dialog box and filter for xml files
            dlg.DefaultExt = ".xml";
            dlg.Filter = "XML documents (.xml)|*.xml";

            bool? result = dlg.ShowDialog();

            // Process open file dialog box results 
            if (result == true)
            {
                // Open document 
                string fileContents = File.ReadAllText(dlg.FileName);
                string profileName = Path.GetFileNameWithoutExtension(dlg.FileName);
                Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile profile;
                try
                {
                    // A malformed file is logged and reported in a message box, and then the
                    // import stops without contacting the server.
                    profile = DeserializeProfile(fileContents);
                }
                catch (Exception e)
                {
                    _logger.LogError(e, "ExecuteImportProfile()");
                    MessageBox.Show(e.Message);
                    return;
                }
                // Null here means the file was empty, since DeserializeProfile returns null for
                // empty text.
                if (profile == null)
                    return;
                var backgroundThread = new System.Threading.Thread(SaveProfileBackgroundThread);
                backgroundThread.IsBackground = true;
                backgroundThread.Start(profile);

            }

        }

        /// <summary>
        /// Takes an object parameter because it is started as a parameterized thread. If the
        /// argument is not a profile, the cast yields null and null is sent as the profile.
        /// </summary>
        private async void SaveProfileBackgroundThread(object objProfile)
        {
            Executing = true;
            var profile = objProfile as Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile;

            IObvilixClient saveProfileClient = _clientFactory.CreateClient();
            saveProfileClient.ActionError += NewProfileClient_ActionError;
            try
            {
                var parameters = new List<Dictionary<string, object>>()
                {
                    new Dictionary<string, object>() {{ "Profile", profile }}
                };
                var results = await saveProfileClient.RunAction("UnifiedWriteFilter", "SaveProfile", parameters);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "saveProfileBackgroundThread()");
                MessageBox.Show(e.Message);
            }
            LoadProfilesBackgroundThread();
        }

        private void LoadProfiles()
        {
            var backgroundThread = new System.Threading.Thread(LoadProfilesBackgroundThread);
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        private async void LoadProfilesBackgroundThread()
        {
            // The list is cleared at once on the dispatcher, so old entries disappear while the
            // server is being queried.
            Executing = true;
            Application.Current.Dispatcher.Invoke(() => { Profiles.Clear(); });
            IObvilixClient loadProfilesClient = _clientFactory.CreateClient();
            var loaded = new List<UnifiedWriteFilterProfileViewModel>();
            try
            {
                var results = await loadProfilesClient.RunAction("UnifiedWriteFilter", "ListProfiles");
                // A result becomes a view model only when it succeeded and carries a profile. Each
                // such view model is subscribed so that a rename triggers a save; every other
                // result is logged with its error message.
                foreach (var r in results)
                {
                    if (r.Result.IsSuccessful)
                    {
                        var profile = r.Result.Result as Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile;
                        if (profile != null)
                        {
                            var profileVm = new UnifiedWriteFilterProfileViewModel(profile, _unifiedLogger);
                            profileVm.PropertyChangedExtended += Profile_PropertyChangedExtended;
                            loaded.Add(profileVm);
                            continue;
                        }
                    }
                    _logger.LogError("loadProfileClientActionError: " + r.Result.ErrorMessage);
                }
                // Clears again before adding, so the list holds exactly this load's profiles even
                // if something was added after the first clear.
                Application.Current.Dispatcher.Invoke(() => { Profiles.Clear(); foreach (var vm in loaded) Profiles.Add(vm); });
            }
            catch (Exception e)
            {
                _logger.LogError("loadProfilesBackgroundThread()", e);
            }

            // Reached also after a caught exception, so a failed load still clears the busy flag.
            Executing = false;

        }
        /// <summary>
        /// Fires a save only for Name changes where both the old and new names are non-empty. The
        /// save uses SelectedProfile, not the sender.
        /// </summary>
        private void Profile_PropertyChangedExtended(object sender, PropertyChangedExtendedEventArgs<string> e)
        {
            if (e.PropertyName == "Name" && !string.IsNullOrEmpty(e.OldValue) && !string.IsNullOrEmpty(e.NewValue))
            {
                RenameProfile(e.OldValue, e.NewValue);
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged on the calling thread, which for Executing is often a background
        /// thread.
        /// </summary>
        public void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// Returns null for null or empty text. Otherwise it encodes the text as UTF-8 into a
        /// memory stream, rewinds the stream to the start, and reads one profile with
        /// DataContractSerializer; read errors propagate to the caller.
        /// </summary>
        private Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile DeserializeProfile(string strData)
{
    Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile profile = null;
    if (string.IsNullOrEmpty(strData))
        return profile;
    using (Stream stream = new MemoryStream())
    {
        byte[] data = System.Text.Encoding.UTF8.GetBytes(strData);
        stream.Write(data, 0, data.Length);
        stream.Position = 0;
        DataContractSerializer deserializer = new DataContractSerializer(typeof(Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile));
        profile = (Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile)deserializer.ReadObject(stream);
    }
    return profile;
}
        private string SerializeProfile(Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile value)
        {
            string retval = "";
            using (MemoryStream memoryStream = new MemoryStream())
            using (StreamReader reader = new StreamReader(memoryStream))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile));
                // After writing, the stream is rewound to position 0 so the reader returns the
                // whole XML document rather than nothing.
                serializer.WriteObject(memoryStream, value);
                memoryStream.Position = 0;
                retval = reader.ReadToEnd();
            }
            return retval;
        }

    }
}
