using System.Collections.ObjectModel;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel
{
    /// <summary>
    /// A plug-in of the builder's action tree with its actions (all, and those matching the search).
    /// </summary>
    public class PluginBuilderViewModel : ViewModelBase
    {
        private bool _isExpanded;

        public string Name { get; set; }

        public ObservableCollection<ObvilixActionViewModel> Actions { get; } = new ObservableCollection<ObvilixActionViewModel>();

        public ObservableCollection<ObvilixActionViewModel> FilteredActions { get; } = new ObservableCollection<ObvilixActionViewModel>();

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }
    }
}
