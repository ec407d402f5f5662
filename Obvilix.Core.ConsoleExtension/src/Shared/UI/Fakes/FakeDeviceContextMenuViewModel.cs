using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    /// <summary>
    /// Design-time device context menu of the fakes: no items.
    /// </summary>
    internal class FakeDeviceContextMenuViewModel : IDeviceContextMenuViewModel
    {
        public ObservableCollection<IMenuItemViewModel> MenuItems { get; } = new ObservableCollection<IMenuItemViewModel>();
    }
}
