using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.RightClickTools.Plugins.Filesystem.Abstractions;
using Obvilix.Windows.Input;

namespace Plugin.Device.ConsoleTools.RemoteFileExplorer
{
    /// <summary>
    /// Browses the drives of one device through the Filesystem plug-in: the folder tree loads a folder's entries when it
    /// is expanded, the list shows the entries of the current folder, and folders can be created, renamed and deleted.
    /// </summary>
    public class RemoteFileExplorerViewModel : ViewModelBase
    {
        private const uint FileAttributeDirectory = 0x10;
        private const string Plugin = "Filesystem";

        private readonly IObvilixClientFactory _clientFactory;
        private readonly NavigationHistory<string> _history;
        private string _currentPath;
        private FileItem _selectedItem;
        private bool _isBusy;
        private string _status;

        public RemoteFileExplorerViewModel(string computerName, IObvilixClientFactory clientFactory)
        {
            ComputerName = computerName;
            _clientFactory = clientFactory;
            _currentPath = @"C:\";
            _history = new NavigationHistory<string>(_currentPath);

            var root = new FileItem { Name = _currentPath, FullPath = _currentPath, IsDirectory = true };
            root.AddDummyChild();
            Folders.Add(root);

            Back = new Command(async () => await LoadFolder(_history.GoBack()), false);
            Forward = new Command(async () => await LoadFolder(_history.GoForward()), false);
            Up = new Command(async () => await NavigateTo(Path.GetDirectoryName(CurrentPath.TrimEnd('\\'))));
            Refresh = new Command(async () => await LoadFolder(CurrentPath));
            Go = new Command(async () => await NavigateTo(CurrentPath));
            NewFolder = new Command(async () => await CreateFolder());
            Rename = new Command(async () => await RenameSelected());
            Delete = new Command(async () => await DeleteSelected());

            _ = LoadFolder(_currentPath);
        }

        public string ComputerName { get; }

        public string Title => "Remote File Explorer - " + ComputerName;

        public ObservableCollection<FileItem> Folders { get; } = new ObservableCollection<FileItem>();

        public ObservableCollection<FileItem> Items { get; } = new ObservableCollection<FileItem>();

        public string CurrentPath { get => _currentPath; set => SetProperty(ref _currentPath, value); }

        public FileItem SelectedItem { get => _selectedItem; set => SetProperty(ref _selectedItem, value); }

        public bool IsBusy { get => _isBusy; set => SetProperty(ref _isBusy, value); }

        public string Status { get => _status; set => SetProperty(ref _status, value); }

        public Command Back { get; }
        public Command Forward { get; }
        public Command Up { get; }
        public Command Refresh { get; }
        public Command Go { get; }
        public Command NewFolder { get; }
        public Command Rename { get; }
        public Command Delete { get; }

        /// <summary>
        /// Opens a folder of the list or the tree (files have nothing to open).
        /// </summary>
        public async Task Open(FileItem item)
        {
            if (item?.IsDirectory == true)
                await NavigateTo(item.FullPath);
        }

        /// <summary>
        /// Fills a tree folder with its sub-folders the first time it is expanded.
        /// </summary>
        public async Task Expand(FileItem folder)
        {
            if (folder == null || !folder.HasDummyChild)
                return;

            var entries = await GetEntries(folder.FullPath);
            folder.RemoveDummyChild();
            if (entries == null)
                return;

            foreach (var child in entries.Where(e => e.IsDirectory))
            {
                child.AddDummyChild();
                folder.Children.Add(child);
            }
        }

        public async Task NavigateTo(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return;

            if (await LoadFolder(path))
                _history.NavigateTo(path);
            UpdateHistoryCommands();
        }

        private async Task<bool> LoadFolder(string path)
        {
            var entries = await GetEntries(path);
            UpdateHistoryCommands();
            if (entries == null)
                return false;

            CurrentPath = path;
            Items.Clear();
            foreach (var entry in entries.OrderByDescending(e => e.IsDirectory).ThenBy(e => e.Name, StringComparer.OrdinalIgnoreCase))
                Items.Add(entry);
            Status = $"{Items.Count} items";
            return true;
        }

        private async Task<List<FileItem>> GetEntries(string folder)
        {
            IsBusy = true;
            var errors = new List<string>();
            try
            {
                var client = _clientFactory.CreateClient();
                var entries = await client.RunActionWithMultipleResults<ObvilixFileInfo>(Plugin, Actions.GetDirectoryEntries,
                    WithComputer(new Dictionary<string, object> { { "folderName", folder } }),
                    errorAction: failure => errors.Add(failure.ErrorMessage));

                if (errors.Count > 0)
                {
                    ShowError(string.Join(Environment.NewLine, errors));
                    return null;
                }

                return entries.Select(e => ToFileItem(folder, e)).ToList();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return null;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task CreateFolder()
        {
            var dialog = new InputDialog("New Folder", "Name of the new folder:", "New folder");
            if (dialog.ShowDialog() != true || string.IsNullOrWhiteSpace(dialog.InputText))
                return;

            await RunAndReload(Actions.CreateFolder, new Dictionary<string, object> { { Parameters.Path, Path.Combine(CurrentPath, dialog.InputText) } });
        }

        private async Task RenameSelected()
        {
            var item = SelectedItem;
            if (item == null)
                return;

            var nameLength = item.IsDirectory ? item.Name.Length : Path.GetFileNameWithoutExtension(item.Name).Length;
            var dialog = new InputDialog("Rename", "New name:", item.Name, nameLength);
            if (dialog.ShowDialog() != true || string.IsNullOrWhiteSpace(dialog.InputText) || dialog.InputText == item.Name)
                return;

            await RunAndReload(Actions.Rename, new Dictionary<string, object>
            {
                { "fileName", item.FullPath },
                { "newFilename", Path.Combine(CurrentPath, dialog.InputText) },
                { "replaceIfExists", false }
            });
        }

        private async Task DeleteSelected()
        {
            var item = SelectedItem;
            if (item == null)
                return;

            if (MessageBox.Show($"Are you sure you want to delete {item.FullPath} on {ComputerName}?", "Are you sure?",
                    MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            if (item.IsDirectory)
                await RunAndReload(Actions.DeleteFolder, new Dictionary<string, object> { { Parameters.Path, item.FullPath }, { Parameters.Recursive, true } });
            else
                await RunAndReload(Actions.DeleteFile, new Dictionary<string, object> { { Parameters.Path, item.FullPath } });
        }

        private async Task RunAndReload(string action, Dictionary<string, object> parameters)
        {
            IsBusy = true;
            try
            {
                await _clientFactory.CreateClient().RunActionNoResults(Plugin, action, WithComputer(parameters));
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                IsBusy = false;
            }

            await LoadFolder(CurrentPath);
        }

        private List<Dictionary<string, object>> WithComputer(Dictionary<string, object> parameters)
        {
            parameters["ComputerName"] = ComputerName;
            return new List<Dictionary<string, object>> { parameters };
        }

        private void UpdateHistoryCommands()
        {
            Back.CanExecute = _history.CanGoBack;
            Forward.CanExecute = _history.CanGoForward;
        }

        private static FileItem ToFileItem(string folder, ObvilixFileInfo info)
        {
            return new FileItem
            {
                Name = info.NormalizedFileName,
                FullPath = Path.Combine(folder, info.NormalizedFileName),
                IsDirectory = (info.FileAttributes & FileAttributeDirectory) != 0,
                Size = (long)info.FileSize,
                LastModified = DateTime.FromFileTimeUtc((long)info.LastWriteTime).ToLocalTime()
            };
        }

        private static void ShowError(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
