using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using Obvilix.Core.Common.Collections;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    /// <summary>
    /// One tab of a tabbed results window: a tree of <see cref="IExpandable"/> rows and the errors per device.
    /// </summary>
    public interface IExpandableView : ITreeNode
    {
        ICommand RefreshCommand { get; }

        void Refresh();

        ObservableCollection<Error> Errors { get; }

        ObservableCollection<IExpandable> SelectedItems { get; }

        bool AreAllChildrenExpanded { get; set; }

        IReadOnlyList<IButtonCommand> Button1Commands { get; set; }

        bool Button1Enabled { get; set; }

        IReadOnlyList<IButtonCommand> Button2Commands { get; set; }

        bool Button2Enabled { get; set; }

        IContextMenuViewModel ContextMenuViewModel { get; set; }

        bool EnableItemNesting { get; set; }

        bool EnableNestedSearch { get; set; }

        bool Executing { get; set; }

        bool HasRefreshed { get; set; }

        Uri HeaderUrl { get; set; }

        string HeaderUrlPostText { get; set; }

        string HeaderUrlPreText { get; set; }

        string HeaderUrlText { get; set; }

        string ImageResourceKey { get; set; }

        bool? IsChecked { get; set; }

        bool IsErrorHeaderExpanded { get; }

        bool IsMainContentEnabled { get; set; }

        string Name { get; set; }

        string SearchText { get; set; }

        IButtonCommand SelectedButton1Command { get; set; }

        IButtonCommand SelectedButton2Command { get; set; }

        bool ShowCheckboxes { get; }

        bool ShowHeader { get; set; }

        string SiteCode { get; set; }

        string SmsProvider { get; set; }

        UserControl CustomControl { get; set; }

        void SetChildrenChecked(bool isChecked);

        void ToggleErrorExpansion();

        void NotifyPropertyChanged(string propertyName = "");
    }
}
