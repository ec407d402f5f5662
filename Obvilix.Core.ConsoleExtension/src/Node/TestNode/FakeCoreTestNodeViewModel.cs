/*
 * Parameterless ICoreTestNodeViewModel with the same two sample items and an empty selection.
 * Unlike the constructor-supplied one, ContextMenuViewModel has a setter and is null until
 * assigned.
 */
using System.Collections.ObjectModel;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Node.TestNode
{
    

    public class FakeCoreTestNodeViewModel : ObservableObject, ICoreTestNodeViewModel
    {
        public IDeviceContextMenuViewModel ContextMenuViewModel { get; set; }

        public ObservableCollection<TestConfigMgrObject> Items { get; } = TestConfigMgrObject.CreateCollection();

        public ObservableCollection<TestConfigMgrObject> SelectedItems { get; } = new();
    }
}
