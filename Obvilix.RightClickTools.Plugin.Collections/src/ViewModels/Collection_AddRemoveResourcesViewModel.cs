/*
 * View model for the add/remove resources window. Each scalar property is set through
 * ViewModelBase.SetProperty, so bindings see the change. Log and Results are created once and
 * never replaced, so the UI follows them through collection change events instead.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices.ComTypes;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Collections.ViewModels
{
    public class Collection_AddRemoveResourcesViewModel : ViewModelBase, ICollection_AddRemoveResourcesViewModel
    {
        /// <summary>
        /// Assigned by the plugin after construction, and it runs the removal when invoked.
        /// </summary>
        private Command _start;
        private string _collectionName = "";
        /// <summary>
        /// Raw multiline text that the plugin splits into one name per line.
        /// </summary>
        private string _computerList = "";
        private string _header = "";
        private string _title = "";
        public ObservableCollection<LogEntry> Log { get; } = new ObservableCollection<LogEntry>();
        public ObservableCollection<AddResourceToCollectionResults> Results { get; } = new ObservableCollection<AddResourceToCollectionResults>();
        /// <summary>
        /// The main menu view model comes from the dependency injection container.
        /// </summary>
        public Collection_AddRemoveResourcesViewModel(
            IMainMenuViewModel mainMenuViewModel)
        {
            MainMenu = mainMenuViewModel;
        }

        public string CollectionName
        {
            get => _collectionName;
            set => SetProperty(ref _collectionName, value);
        }

        public string ComputerList
        {
            get => _computerList;
            set => SetProperty(ref _computerList, value);
        }

        public string Header
        {
            get => _header;
            set => SetProperty(ref _header, value);
        }

        public IMainMenuViewModel MainMenu { get; }

        public Command Start
        {
            get => _start;
            set => SetProperty(ref _start, value);
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
    }
}
