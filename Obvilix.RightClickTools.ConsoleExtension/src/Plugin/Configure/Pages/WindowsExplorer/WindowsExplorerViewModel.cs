/*
 * Holds the path of an alternate file manager that the content tools open instead of Windows Explorer. The
 * constructor reads the stored path from the setting provider; Browse picks an executable; Save writes it back.
 * Every property change except UnsavedChanges sets the dirty flag, and save clears it.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.WindowsExplorer
{
    using Obvilix.Core.Common.Reactive;
    using Obvilix.Core.ConsoleExtension.Plugin.Configure;
    using Obvilix.RightClickTools.ConsoleExtension.Settings;
    using Obvilix.Windows.Input;

    using System.ComponentModel;
    using System.Windows.Input;

    using Microsoft.Win32;

    internal class WindowsExplorerViewModel : ObservableObject, IWindowsExplorerViewModel, IObvilixConfigurationViewModel
    {
        private readonly IRightClickToolsSettingProvider _settingProvider;
        private string _alternateWindowsExplorerPath;
        private bool _unsavedChanges;

        public WindowsExplorerViewModel(IRightClickToolsSettingProvider settingProvider)
        {
            Browse = new Command(BrowseCommand);
            Save = new Command(SaveCommand);
            _settingProvider = settingProvider;
            AlternateWindowsExplorerPath = _settingProvider.GetAlternateExplorerPath();
            PropertyChanged += WindowsExplorerViewModel_PropertyChanged;
        }

        private void WindowsExplorerViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(UnsavedChanges))
            {
                UnsavedChanges = true;
            }
        }

        public bool Executing => false;

        public string AlternateWindowsExplorerPath
        {
            get => _alternateWindowsExplorerPath;
            set => SetProperty(ref _alternateWindowsExplorerPath, value, nameof(AlternateWindowsExplorerPath));
        }

        public bool UnsavedChanges
        {
            get => _unsavedChanges;
            set => SetProperty(ref _unsavedChanges, value, nameof(UnsavedChanges));
        }

        public Command Browse { get; set; }

        private void BrowseCommand()
        {
            var dlg = new OpenFileDialog
            {
                Multiselect = false,
                Filter = "Programs (*.exe)|*.exe"
            };

            if (dlg.ShowDialog() == true)
            {
                AlternateWindowsExplorerPath = dlg.FileName;
            }
        }

        public ICommand Save { get; set; }

        private void SaveCommand()
        {
            _settingProvider.SetAlternateExplorerPath(AlternateWindowsExplorerPath);
            UnsavedChanges = false;
        }
    }
}
