/*
 * Holds the file path of the remote command-line tool for a settings page. The constructor reads
 * the stored path from the setting provider, and the page can change it by browsing for the file
 * or by opening the download page in a browser. Save writes the path back through the same
 * provider. Every property change except UnsavedChanges sets the dirty flag, and save clears it.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.InteractiveCommandPrompt
{
    using Obvilix.Core.Common.Reactive;
    using Obvilix.Core.ConsoleExtension.Plugin.Configure;
    using Obvilix.RightClickTools.ConsoleExtension.Settings;
    using Obvilix.Windows.Input;

    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Input;

    using Microsoft.Win32;

    internal class InteractiveCommandPromptViewModel : ObservableObject, IInteractiveCommandPromptViewModel, IObvilixConfigurationViewModel
    {
        private readonly IRightClickToolsSettingProvider _settingProvider;
        private string _localPath;
        private bool _unsavedChanges;

        public InteractiveCommandPromptViewModel(IRightClickToolsSettingProvider settingProvider)
        {
            Download = new Command(DownloadCommand);
            Browse = new Command(BrowseCommand);
            Save = new Command(SaveCommand);
            _settingProvider = settingProvider;
            // The stored path is loaded before the change handler is attached, so loading it does
            // not count as an unsaved change.
            PsExecPath = _settingProvider.GetPsExecPath();
            PropertyChanged += InteractiveCommandPromptViewModel_PropertyChanged;
        }

        private void InteractiveCommandPromptViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Without this exclusion, setting the flag to false in save would raise
            // PropertyChanged and the handler would set it straight back to true.
            if (e.PropertyName != nameof(UnsavedChanges))
            {
                UnsavedChanges = true;
            }
        }

        public bool Executing => false;

        public string PsExecPath
        {
            get => _localPath;
            set => SetProperty(ref _localPath, value, nameof(PsExecPath));
        }

        public bool UnsavedChanges
        {
            get => _unsavedChanges;
            set => SetProperty(ref _unsavedChanges, value, nameof(UnsavedChanges));
        }

        public Command Browse { get; set; }

        private void BrowseCommand()
        {
            var dlg = new OpenFileDialog();

            dlg.Multiselect = false;
            // Only files with that exact executable name are listed; the part before the bar is
            // the label shown in the dialog.
            dlg.Filter = "PsExec.exe|psexec.exe";

            // ShowDialog returns a nullable bool, and cancel or close gives false or null, so the
            // path is kept.
            if (dlg.ShowDialog() == true)
            {
                PsExecPath = dlg.FileName;
            }
        }

        public Command Download { get; set; }

        private void DownloadCommand()
        {
            try
            {
                // Process.Start on a URL opens the default browser; any failure is caught and
                // reported in a message box instead of being thrown.
                Process.Start("http://technet.microsoft.com/en-us/sysinternals/bb897553.aspx");
            }
            catch
            {
                MessageBox.Show(
                    "Failed to launch web browser to http://technet.microsoft.com/en-us/sysinternals/bb897553.aspx",
                    "Error",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }

        public ICommand Save { get; set; }

        private void SaveCommand()
        {
            // The write is synchronous, so the flag is cleared only after the provider has stored
            // the path.
            _settingProvider.SetPsExecPath(PsExecPath);
            UnsavedChanges = false;
        }
    }
}
