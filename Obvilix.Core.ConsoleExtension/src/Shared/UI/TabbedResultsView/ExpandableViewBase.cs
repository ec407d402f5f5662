/*
 * Serves as the base view model for a results view that holds a tree of expandable, checkable
 * items, a list of errors, and two split buttons. The constructor subscribes to the tree's
 * collection and child-property events and to the error list's collection events. Those handlers
 * set parent links on newly added children, re-raise the aggregate properties IsChecked and
 * AreAllChildrenExpanded through a 50 ms debounce run on the UI dispatcher, and keep a
 * PropertyChanged subscription on each error while it is in the list. Each button's command list
 * drives its selected command and the derived Show* properties. Subclasses supply Refresh and
 * RefreshCommand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obvilix.Core.Common.Collections;
using Obvilix.Core.Common.Diagnostics;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    public abstract class ExpandableViewBase : ViewModelBase, IExpandableView
    {
        /// <summary>
        /// Gives each instance its own debounce keys in Children_ChildPropertyChanged, so the
        /// timers of different views never share a key.
        /// </summary>
        private readonly Guid _instanceId = Guid.NewGuid();

        private bool _button1Enabled;

        private bool _button2Enabled;

        private IReadOnlyList<IButtonCommand> _button1Commands = new List<IButtonCommand>();

        private IReadOnlyList<IButtonCommand> _button2Commands = new List<IButtonCommand>();

        private IContextMenuViewModel _contextMenuViewModel;

        private UserControl _customControl;

        private bool _enableItemNesting = true;

        private bool _enableNestedSearch = true;

        private bool _executing;

        private bool _hasRefreshed;

        private Uri _headerUrl;

        private string _headerUrlPostText;

        private string _headerUrlPreText;

        private string _headerUrlText;

        /// <summary>
        /// Starts as "ObvilixIcon" until a subclass or caller assigns another resource key.
        /// </summary>
        private string _imageResourceKey = "ObvilixIcon";

        private bool _isMainContentEnabled = true;

        private string _name;

        private ITreeNode _parent;

        private string _searchText;

        private IButtonCommand _selectedButton1Command;

        private IButtonCommand _selectedButton2Command;

        private bool _showHeader;

        public abstract ICommand RefreshCommand { get; }

        public abstract void Refresh();

        public ObservableTree Items { get; } = new ObservableTree();

        public ObservableCollection<Error> Errors { get; } = new ObservableCollection<Error>();

        public ObservableCollection<IExpandable> SelectedItems { get; } = new ObservableCollection<IExpandable>();


        /// <summary>
        /// Both values are stored exactly as passed, with no checks. The three subscriptions made
        /// here are what make every aggregate property below update when items or errors change.
        /// </summary>
        public ExpandableViewBase(string smsProvider, string siteCode)
        {
            SmsProvider = smsProvider;
            SiteCode = siteCode;


            Items.CollectionChanged += Children_CollectionChanged;
            Items.ChildPropertyChanged += Children_ChildPropertyChanged;
            Errors.CollectionChanged += Errors_CollectionChanged;
        }

        /// <summary>
        /// Only top-level items are examined, and items that are not IExpandable are skipped. Each
        /// IExpandable must be expanded and must have at least one IExpandable child. For example,
        /// one expanded item with children plus one leaf with no children gives false, because the
        /// leaf fails the Any() test. An empty tree also gives false.
        /// </summary>
        public bool AreAllChildrenExpanded
        {
            get
            {
                if (Items.Count == 0)
                    return false;
                return Items.OfType<IExpandable>().All(x => x.Items.OfType<IExpandable>().Any() && x.IsExpanded);
            }
            set
            {
                // Pushes the new state into the whole tree first, so listeners that read the
                // getter during the notification see the updated items.
                ExpandRecursively(Items, value);
                NotifyPropertyChanged(nameof(AreAllChildrenExpanded));
            }
        }

        /// <summary>
        /// Gets or sets the collection of command names for Button1.
        /// </summary>
        public IReadOnlyList<IButtonCommand> Button1Commands
        {
            get => _button1Commands;
            set
            {
                // Assigning a list always resets the selection: the first command is selected,
                // even if the old selection is still in the new list. A null or empty list clears
                // the selection. The Show* properties have no backing field, so they are raised by
                // hand here.
                _button1Commands = value;
                if (_button1Commands != null && _button1Commands.Count > 0)
                    this.SelectedButton1Command = _button1Commands[0];
                else
                    this.SelectedButton1Command = null;

                NotifyPropertyChanged(nameof(Button1Commands));
                NotifyPropertyChanged(nameof(ShowButton1));
                NotifyPropertyChanged(nameof(ShowButton1Dropdown));
                NotifyPropertyChanged(nameof(ShowCheckboxes));
            }
        }

        /// <summary>
        /// The property dictates if the associated button is enabled or not.
        /// </summary>
        public bool Button1Enabled { get => _button1Enabled; set => SetProperty(ref _button1Enabled, value); }

        /// <summary>
        /// Gets or sets the collection of command names for Button2.
        /// </summary>
        public IReadOnlyList<IButtonCommand> Button2Commands
        {
            get => _button2Commands;
            set
            {
                // Mirrors Button1Commands: the first entry becomes selected, and null or empty
                // clears the selection. ShowCheckboxes is raised from both setters because it
                // depends on both lists.
                _button2Commands = value;
                if (_button2Commands != null && _button2Commands.Count > 0)
                    this.SelectedButton2Command = _button2Commands[0];
                else
                    this.SelectedButton2Command = null;

                NotifyPropertyChanged(nameof(Button2Commands));
                NotifyPropertyChanged(nameof(ShowButton2));
                NotifyPropertyChanged(nameof(ShowButton2Dropdown));
                NotifyPropertyChanged(nameof(ShowCheckboxes));
            }
        }

        /// <summary>
        /// The property dictates if the associated button is enabled or not.
        /// </summary>
        public bool Button2Enabled { get => _button2Enabled; set => SetProperty(ref _button2Enabled, value); }

        public IContextMenuViewModel ContextMenuViewModel { get => _contextMenuViewModel; set => SetProperty(ref _contextMenuViewModel, value); }


        /// <summary>
        /// Gets or sets if the items within the tree view
        /// should be nested or just a flat list.
        /// </summary>
        public bool EnableItemNesting { get => _enableItemNesting; set => SetProperty(ref _enableItemNesting, value); }

        /// <summary>
        /// Gets or sets the ability to search within the view and
        /// / Or nested child items.
        /// </summary>
        public bool EnableNestedSearch { get => _enableNestedSearch; set => SetProperty(ref _enableNestedSearch, value); }

        public bool Executing { get => _executing; set => SetProperty(ref _executing, value); }

        public bool HasRefreshed { get => _hasRefreshed; set => SetProperty(ref _hasRefreshed, value); }

        public Uri HeaderUrl { get => _headerUrl; set => SetProperty(ref _headerUrl, value); }

        public string HeaderUrlPostText { get => _headerUrlPostText; set => SetProperty(ref _headerUrlPostText, value); }

        public string HeaderUrlPreText { get => _headerUrlPreText; set => SetProperty(ref _headerUrlPreText, value); }

        public string HeaderUrlText { get => _headerUrlText; set => SetProperty(ref _headerUrlText, value); }

        public string ImageResourceKey { get => _imageResourceKey; set => SetProperty(ref _imageResourceKey, value); }

        /// <summary>
        /// Reading walks the whole tree through AreAllItemsChecked and returns true, false or null
        /// for a mixed state. Writing assigns the value, including null, only to direct children
        /// that are ICheckable. Any deeper propagation is left to those children.
        /// </summary>
        public bool? IsChecked
        {
            get => AreAllItemsChecked(Items);
            set
            {
                foreach (object child in Items)
                {
                    if (child is ICheckable checkable)
                        checkable.IsChecked = value;
                }
                NotifyPropertyChanged(nameof(IsChecked));
            }
        }

        /// <summary>
        /// An empty error list counts as expanded and returns true. Otherwise a single collapsed
        /// error makes this false.
        /// </summary>
        public bool IsErrorHeaderExpanded
        {
            get
            {
                foreach (var item in Errors)
                {
                    if (item.Expanded == false)
                        return false;
                }

                return true;
            }
        }

        public bool IsMainContentEnabled { get => _isMainContentEnabled; set => SetProperty(ref _isMainContentEnabled, value); }

        public string Name { get => _name; set => SetProperty(ref _name, value); }

        public ITreeNode Parent { get => _parent; set => SetProperty(ref _parent, value); }


        /// <summary>
        /// Assigning null is allowed and is forwarded to the children as null.
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;

                // Handle nested search
                var childItems = this.Items?.OfType<ExpandableBase>();
                // Only direct children of type ExpandableBase receive the text, and each child's
                // own EnableNestedSearch flag decides whether it does. This view's
                // EnableNestedSearch is not consulted here.
                if (childItems is not null && childItems.Any())
                {
                    foreach (ExpandableBase child in childItems)
                    {
                        if (child.EnableNestedSearch)
                        {
                            child.SearchText = value;
                        }
                    }
                }

                NotifyPropertyChanged(nameof(SearchText));
            }
        }

        /// <summary>
        /// Gets or sets the currently selected command in the split button.
        /// </summary>
        public IButtonCommand SelectedButton1Command { get => _selectedButton1Command; set => SetProperty(ref _selectedButton1Command, value); }

        /// <summary>
        /// Gets or sets the currently selected command in the split button.
        /// </summary>
        public IButtonCommand SelectedButton2Command { get => _selectedButton2Command; set => SetProperty(ref _selectedButton2Command, value); }

        /// <summary>
        /// Gets a value indicating whether the split button should be shown.
        /// </summary>
        public bool ShowButton1 => Button1Commands != null && Button1Commands.Count > 0;

        /// <summary>
        /// Gets a value indicating whether the dropdown part of the split button should be shown.
        /// </summary>
        public bool ShowButton1Dropdown => Button1Commands != null && Button1Commands.Count > 1;

        /// <summary>
        /// Gets a value indicating whether the split button should be shown.
        /// </summary>
        public bool ShowButton2 => Button2Commands != null && Button2Commands.Count > 0;

        /// <summary>
        /// Gets a value indicating whether the dropdown part of the split button should be shown.
        /// </summary>
        public bool ShowButton2Dropdown => Button2Commands != null && Button2Commands.Count > 1;

        /// <summary>
        /// Checkboxes are shown whenever either button has at least one command, because the
        /// buttons act on the checked items.
        /// </summary>
        public bool ShowCheckboxes => ShowButton1 || ShowButton2;

        /// <summary>
        /// Gets a value indicating whether the custom control should be shown or not.
        /// </summary>
        public bool ShowCustomControl => CustomControl != null;

        public bool ShowHeader { get => _showHeader; set => SetProperty(ref _showHeader, value); }

        public string SiteCode { get; set; }

        public string SmsProvider { get; set; }

        /// <summary>
        /// ShowCustomControl is computed from this field, so the setter raises it in addition to
        /// the notification from SetProperty.
        /// </summary>
        public UserControl CustomControl
        {
            get => _customControl;
            set
            {
                SetProperty(ref _customControl, value);
                NotifyPropertyChanged(nameof(ShowCustomControl));
            }
        }

        /// <summary>
        /// Works like the IsChecked setter but only with true or false. It reaches direct children
        /// only and then raises IsChecked so the aggregate state is read again.
        /// </summary>
        public void SetChildrenChecked(bool isChecked)
        {
            foreach (object child in Items)
            {
                if (child is ICheckable checkable)
                    checkable.IsChecked = isChecked;
            }
            NotifyPropertyChanged(nameof(IsChecked));
        }

        /// <summary>
        /// The first error's state is the reference, and every error is set to its opposite. For
        /// example, if the first is collapsed and the second expanded, both become expanded. An
        /// empty list returns before anything changes.
        /// </summary>
        public void ToggleErrorExpansion()
        {
            bool? currentlyExpanded = this.Errors.FirstOrDefault()?.Expanded;

            if (currentlyExpanded is null)
                return;

            foreach (var item in Errors)
            {
                item.Expanded = !currentlyExpanded.Value;
            }
            NotifyPropertyChanged(nameof(IsErrorHeaderExpanded));
        }

        /// <summary>
        /// Returns true, false, or null for mixed. An empty or null tree returns false. For a tree
        /// whose items are neither ICheckable nor nodes with children, all_checked stays true, so
        /// the result is true. Each node with children is evaluated recursively before its own
        /// flag. For example, a checked parent whose two children are one checked and one unchecked
        /// gets null from the recursion, and that null is returned for the whole tree.
        /// </summary>
        private bool? AreAllItemsChecked(ObservableTree tree)
        {
            if (tree is null || Enumerable.Any(tree) is false)
                return false;

            bool any_checked = false;
            bool all_checked = true;
            foreach (object child in tree)
            {
                // Check any child objects - If any of these return a null
                // then we bail on the entire operation.
                if (child is ITreeNode treeNode && Enumerable.Any(treeNode.Items))
                {
                    // The "is var" pattern always matches; it only binds the nullable result to a
                    // name.
                    if (AreAllItemsChecked(treeNode.Items) is var result)
                    {
                        if (result is null)
                            return null;

                        any_checked |= result.Value;
                        all_checked &= result.Value;
                    }
                }


                // Get the current objecs IsChecked value.
                if (child is ICheckable checkable)
                {
                    // Handle indeterminate checks.
                    any_checked |= checkable.IsChecked ?? false;
                    // An indeterminate child counts as unchecked for both flags. A tree whose only
                    // item is indeterminate therefore reads as false rather than null.
                    all_checked &= checkable.IsChecked ?? false;
                }

                // Quick exit early if we're in a mixed state.
                if (any_checked && all_checked is false)
                {
                    // Once some item is checked and some is not, further items cannot change the
                    // outcome from null, so the loop stops.
                    break;
                }
            }

            if (all_checked is false)
            {
                if (any_checked is false)
                    return false;

                return null; // We have mixed check state.
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Reacts only to changes raised by IExpandable items. Each watched property uses its own
        /// key built from _instanceId and the property name, so the three kinds of change are
        /// debounced independently of each other.
        /// </summary>
        private void Children_ChildPropertyChanged(object sender, ChildPropertyChangedEventArgs e)
        {
            if (e.OriginalSource is IExpandable)
            {
                if (e.PropertyName == nameof(IsChecked))
                {
                    Debouncer.Debounce(TimeSpan.FromMilliseconds(50),
                        () =>
                        {
                            // Raising the notification through the application dispatcher keeps it
                            // on the UI thread. When there is no current Application or
                            // dispatcher, nothing is raised.
                            Application.Current?.Dispatcher?.Invoke(() => NotifyPropertyChanged(nameof(IsChecked)));
                        },
                        $"{this._instanceId}_IsChecked");
                }
                else if (e.PropertyName == "IsExpanded")
                {
                    Debouncer.Debounce(TimeSpan.FromMilliseconds(50),
                        () =>
                        {
                            // AreAllChildrenExpanded is computed from the items' IsExpanded
                            // values, so its getter is re-evaluated whenever a child's IsExpanded
                            // changes.
                            Application.Current?.Dispatcher?.Invoke(() => NotifyPropertyChanged(nameof(AreAllChildrenExpanded)));
                        },
                        $"{this._instanceId}_AreAllChildrenExpanded");
                }
                else if (e.PropertyName == "IsVisible")
                {
                    Debouncer.Debounce(TimeSpan.FromMilliseconds(50),
                        () =>
                        {
                            // A visibility change does not alter membership, so the tree is asked
                            // to re-announce its contents, which gives bound views the chance to
                            // re-filter.
                            Application.Current?.Dispatcher?.Invoke(() => Items.InvokeCollectionChanged());
                        },
                        $"{this._instanceId}_IsVisible");
                }
            }
        }

        /// <summary>
        /// When the tree becomes empty, the search text is cleared, and that also resets the search
        /// text on any remaining children. Added items get this view as Parent and as ParentView.
        /// Removed items are not detached here. IsChecked is raised on every change, because adding
        /// or removing items can change the aggregate check state.
        /// </summary>
        private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (Items.Any() == false)
                this.SearchText = string.Empty;


            if (e.NewItems?.Count > 0)
            {
                foreach (object child in e.NewItems)
                {
                    if (child is ITreeNode treeNode)
                        treeNode.Parent = this;

                    if (child is IExpandable expandable)
                        expandable.ParentView = this;
                }
            }

            NotifyPropertyChanged(nameof(IsChecked));
        }

        /// <summary>
        /// Any property change on any error raises both Errors and IsErrorHeaderExpanded, since the
        /// header state depends on each error's Expanded value.
        /// </summary>
        private void Error_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(nameof(Errors));
            NotifyPropertyChanged(nameof(IsErrorHeaderExpanded));
        }

        /// <summary>
        /// Every item is cast to Error. Unsubscribing removed items stops errors that have left the
        /// list from raising notifications on this view.
        /// </summary>
        private void Errors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems is not null)
            {
                foreach (var item in e.OldItems)
                {
                    ((Error)item).PropertyChanged -= Error_PropertyChanged;
                }
            }

            if (e.NewItems is not null)
            {
                foreach (var item in e.NewItems)
                {
                    ((Error)item).PropertyChanged += Error_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Allows the expanding or collapsing of all child Items recursively, including any nested children under them.
        /// </summary>
        private void ExpandRecursively(ObservableTree tree, bool isExpanded)
        {
            // Only direct IExpandable children are handled here. Deeper levels are reached through
            // each child's ExpandChildrenRecursively call.
            if (tree is null || Enumerable.Any(tree) is false)
                return;

            foreach (object child in tree)
            {
                if (child is IExpandable expandable)
                {
                    // We manually call this first since a lot of items have dynamic child items
                    // that only render after IsExpanded has been set to true.
                    expandable.ExpandChildrenRecursively(isExpanded);
                    // Setting IsExpanded on each child raises its change event, and
                    // Children_ChildPropertyChanged then debounces the AreAllChildrenExpanded
                    // notification.
                    expandable.IsExpanded = isExpanded;
                }
            }
        }
    }
}
