using System;
using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    /// <summary>
    /// A results grid: flattened action results and the selection the context menu runs on.
    /// </summary>
    public interface IDataGridViewModel
    {
        event EventHandler<ColumnAddedEventArgs> ColumnAdded;

        IContextMenuViewModel DeviceContextMenuViewModel { get; }

        bool IsUser { get; set; }

        ObservableCollection<FlattenedObvilixResult> Items { get; }

        ObservableCollection<FlattenedObvilixResult> SelectedItems { get; }

        string SiteCode { get; }

        string SiteServer { get; }

        void Add(FlattenedObvilixResult data);
    }
}
