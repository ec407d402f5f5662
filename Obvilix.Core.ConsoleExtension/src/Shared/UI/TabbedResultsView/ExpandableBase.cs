using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using Obvilix.Core.Common.Collections;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    /// <summary>
    /// Base of the rows shown in an <see cref="IExpandableView"/>: checkable, expandable, with child rows
    /// and a search filter over the <see cref="ColumnDisplayAttribute"/> columns.
    /// </summary>
    public abstract class ExpandableBase : ViewModelBase, IExpandable
    {
        private bool? _isChecked = false;
        private bool _isExpanded;
        private bool _isVisible = true;
        private ITreeNode _parent;
        private IExpandableView _parentView;
        private string _searchText;
        private bool _enableItemNesting = true;
        private bool _enableNestedSearch = true;

        protected ExpandableBase(IExpandableView parentView)
        {
            _parentView = parentView;
            Items.CollectionChanged += Items_CollectionChanged;
        }

        public ObservableTree Items { get; } = new ObservableTree();

        public ITreeNode Parent { get => _parent; set => SetProperty(ref _parent, value); }

        public IExpandableView ParentView { get => _parentView; set => SetProperty(ref _parentView, value); }

        public bool EnableItemNesting { get => _enableItemNesting; set => SetProperty(ref _enableItemNesting, value); }

        public bool EnableNestedSearch { get => _enableNestedSearch; set => SetProperty(ref _enableNestedSearch, value); }

        public bool IsExpanded { get => _isExpanded; set => SetProperty(ref _isExpanded, value); }

        public bool IsVisible { get => _isVisible; set => SetProperty(ref _isVisible, value); }

        public bool? IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                if (value.HasValue)
                {
                    foreach (var child in Items.OfType<ICheckable>())
                        child.IsChecked = value;
                }
                NotifyPropertyChanged(nameof(IsChecked));
            }
        }

        /// <summary>
        /// Hides the child rows whose displayed columns do not contain the text.
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                foreach (var child in Items.OfType<IExpandable>())
                {
                    child.IsVisible = string.IsNullOrEmpty(value) || Matches(child, value);
                    if (child is ExpandableBase nested && nested.EnableNestedSearch)
                        nested.SearchText = value;
                }
                NotifyPropertyChanged(nameof(SearchText));
            }
        }

        public void ExpandChildrenRecursively(bool isExpanded)
        {
            foreach (var child in Items.OfType<IExpandable>())
            {
                child.ExpandChildrenRecursively(isExpanded);
                child.IsExpanded = isExpanded;
            }
        }

        private static bool Matches(object row, string text)
        {
            foreach (var property in row.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetCustomAttribute<ColumnDisplayAttribute>(true) is null || property.GetIndexParameters().Length > 0)
                    continue;

                var value = property.GetValue(row)?.ToString();
                if (value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            }

            return false;
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems is null)
                return;

            foreach (var child in e.NewItems)
            {
                if (child is ITreeNode node && node.Parent is null)
                    node.Parent = this;
                if (child is IExpandable expandable && expandable.ParentView is null)
                    expandable.ParentView = ParentView;
            }
        }
    }
}
