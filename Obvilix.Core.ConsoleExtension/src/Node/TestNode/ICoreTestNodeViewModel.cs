using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Obvilix.Core.ConsoleExtension.Node.TestNode;

///<inheritdoc/>
public interface ICoreTestNodeViewModel : IObservableObject, INotifyPropertyChanged
{
    /// <summary>
    /// View Model for the device context menu.
    /// </summary>
    IDeviceContextMenuViewModel ContextMenuViewModel { get; }
    
    /// <summary>
    /// Results to display in the test grid.
    /// </summary>
    ObservableCollection<TestConfigMgrObject> Items { get; }

    /// <summary>
    /// Objects that the end user selected in the results grid others use when their plugins execute. 
    /// </summary>
    ObservableCollection<TestConfigMgrObject> SelectedItems { get; }
}
