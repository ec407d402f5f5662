/*
 * View model for the test node that exposes two sample objects and an initially empty selection.
 * Its context menu view model comes from the only constructor.
 */
using System.Collections.ObjectModel;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Node.TestNode
{
    

    public class CoreTestNodeViewModel : ObservableObject, ICoreTestNodeViewModel
    {
        /// <summary>
        /// Each instance gets its own collection from CreateCollection, so two view models never
        /// share items.
        /// </summary>
        public ObservableCollection<TestConfigMgrObject> Items { get; } = TestConfigMgrObject.CreateCollection();

        public ObservableCollection<TestConfigMgrObject> SelectedItems { get; } = new();

        public CoreTestNodeViewModel(IDeviceContextMenuViewModel deviceContextMenuViewModel)
        {
            this.ContextMenuViewModel = deviceContextMenuViewModel;
        }

        public IDeviceContextMenuViewModel ContextMenuViewModel { get; }
    }
}
