using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    /// <summary>
    /// An error message shown under a result view with the devices that reported it.
    /// </summary>
    public class Error : ViewModelBase
    {
        private bool _expanded;

        public string ErrorMessage { get; set; }

        public string ErrorUrl { get; set; }

        public bool Expanded { get => _expanded; set => SetProperty(ref _expanded, value); }

        public ObservableCollection<ErrorDevice> Devices { get; set; } = new ObservableCollection<ErrorDevice>();

        public ObservableCollection<ErrorDevice> SelectedItems { get; } = new ObservableCollection<ErrorDevice>();
    }

    /// <summary>
    /// A device listed under an <see cref="Error"/>; tools can be run on it from the context menu.
    /// </summary>
    public class ErrorDevice : IConfigMgrObject
    {
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();

        [ColumnDisplay(DisplayName = "Computer Name")]
        public string ComputerName { get => Get<string>(); set => _parameters["ComputerName"] = value; }

        [ColumnDisplay(DisplayName = "Domain")]
        public string Domain { get => Get<string>(); set => _parameters["Domain"] = value; }

        [ColumnDisplay(DisplayName = "IP")]
        public string IP { get => Get<string>(); set => _parameters["IP"] = value; }

        public uint? ResourceID { get => Get<uint?>(); set => _parameters["ResourceID"] = value; }

        public IDictionary<string, object> Parameters => _parameters;

        private T Get<T>([System.Runtime.CompilerServices.CallerMemberName] string name = "")
            => _parameters.TryGetValue(name, out var value) && value is T typed ? typed : default;
    }
}
