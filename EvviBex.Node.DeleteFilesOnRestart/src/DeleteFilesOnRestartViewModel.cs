using Obvilix.Windows.Input;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace EvviBex.Node.DeleteFilesOnRestart
{
    /// <summary>
    /// Views Model for the DFOR UI.
    /// </summary>
    public class DeleteFilesOnRestartViewModel
    {
        public ObservableCollection<ILocalFile> FilesToDelete { get; set; }
        public ObservableCollection<ILocalFile> AvailableFiles { get; set; }
        public ILocalFile SelectedAvailableFile { get; set; }

        public ICommand AddFile { get; set; }
        public ICommand RemoveFile { get; set; }

        public ILocalFile SelectedFile { get; set; }

        public DeleteFilesOnRestartViewModel()
        {
            FilesToDelete = new ObservableCollection<ILocalFile>();
            AvailableFiles = GetAvailableFiles();
            AddFile = new Command(ExecuteAddFile, true);
            RemoveFile = new Command(ExecuteRemoveFile, true);
        }

        private void ExecuteRemoveFile(object obj)
        {
            if (obj is not IList selectedItems || selectedItems.Count == 0)
            {
                return;
            }

            IList<ILocalFile> toRemove = new List<ILocalFile>();
            foreach (var listItem in selectedItems)
            {
                toRemove.Add(listItem as ILocalFile);
            }
            
            foreach(var file in toRemove)
            {
                FilesToDelete.Remove(file);
            }
        }

        private void ExecuteAddFile()
        {
            if (SelectedAvailableFile == null)
            {
                return;
            }

            if (SelectedAvailableFile is LocalFile)
            {
                FilesToDelete.Add(new LocalFile
                {
                    Path = SelectedAvailableFile.GetPath(),
                    DisplayName = SelectedAvailableFile.DisplayName
                });
            }
            else
            {
                if (! FilesToDelete.Contains(SelectedAvailableFile))
                {
                    FilesToDelete.Add(SelectedAvailableFile);
                }
            }
        }

        private ObservableCollection<ILocalFile> GetAvailableFiles()
        {
            return new ObservableCollection<ILocalFile>
            {
                new AutoLoginUserLocalFile
                {
                    DisplayName = "Autologin Desktop",
                    Name = "Autologin Desktop",
                    RelativePath = "Desktop\\*"
                },
                new AutoLoginUserLocalFile
                {
                    DisplayName = "Autologin Documents",
                    Name = "Autologin Documents",
                    RelativePath = "Documents\\*"
                },
                new AutoLoginUserLocalFile
                {
                    DisplayName = "Autologin Downloads",
                    Name = "Autologin Downloads",
                    RelativePath = "Downloads\\*"
                },
                new AutoLoginUserLocalFile
                {
                    DisplayName = "Autologin Music",
                    Name = "Autologin Music",
                    RelativePath = "Music\\*"
                },
                new AutoLoginUserLocalFile
                {
                    DisplayName = "Autologin Pictures",
                    Name = "Autologin Pictures",
                    RelativePath = "Pictures\\*"
                },
                new AutoLoginUserLocalFile
                {
                    DisplayName = "Autologin Temp",
                    Name = "Autologin Temp",
                    RelativePath = "AppData\\Local\\Temp\\*"
                },
                new AutoLoginUserLocalFile
                {
                    DisplayName = "Autologin Videos",
                    Name = "Autologin Videos",
                    RelativePath = "Videos\\*"
                },
                new LocalFile
                {
                    Path = "",
                    DisplayName = "Custom"
                }
            };
        }
    }
}
