/*
 * Holds the rows and selection of a results grid whose columns come from the first successful
 * result. Add normalizes each row, raises ColumnAdded once per column so the view can build them,
 * and clears ResourceIDEnabled when a row lacks a ResourceID parameter. The view reports its
 * selection through SelectionChangedCommand, which copies the rows into SelectedItems.
 */
using System;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    using Obvilix.Core.Common.Reactive;
    using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
    using Obvilix.Windows.Input;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;

    public class DataGridViewModel : ViewModelBase, IDataGridViewModel
    {
        /// <summary>
        /// Names of the columns already announced; once it is non-empty, no later row adds columns.
        /// </summary>
        private readonly HashSet<string> _columns = new();

        private bool _resourceIdEnabled;
        private bool _singleDeviceActionsAvailable;
        private string _siteCode = string.Empty;
        private string _siteServer = string.Empty;

        public DataGridViewModel(string siteServer, string siteCode, IContextMenuViewModel deviceContextMenuViewModel)
        {
            SiteServer = siteServer;
            SiteCode = siteCode;
            DeviceContextMenuViewModel = deviceContextMenuViewModel;
            ResourceIDEnabled = true;
            SelectionChangedCommand = new Command(SelectionChanged);
        }

        /// <summary>
        /// Raised in column order with a zero-based Index and a binding path relative to a row, so
        /// a handler attached after the first successful row misses the columns.
        /// </summary>
        public event System.EventHandler<ColumnAddedEventArgs> ColumnAdded;


        public IContextMenuViewModel DeviceContextMenuViewModel { get; }

        public bool IsUser { get; set; }

        public ObservableCollection<FlattenedObvilixResult> Items { get; } = new();

        public bool ResourceIDEnabled
        {
            get => _resourceIdEnabled;
            set => SetProperty(ref _resourceIdEnabled, value, nameof(ResourceIDEnabled));
        }

        public ObservableCollection<FlattenedObvilixResult> SelectedItems { get; } = new();

        public Command SelectionChangedCommand { get; set; }

        public bool SingleDeviceActionsAvailable
        {
            get => _singleDeviceActionsAvailable;
            set => SetProperty(ref _singleDeviceActionsAvailable, value, nameof(SingleDeviceActionsAvailable));
        }

        public string SiteCode
        {
            get => _siteCode;
            set => SetProperty(ref _siteCode, value, nameof(SiteCode));
        }

        public string SiteServer
        {
            get => _siteServer;
            set => SetProperty(ref _siteServer, value, nameof(SiteServer));
        }

        public void Add(FlattenedObvilixResult data)
        {
            // A successful row with no value shows as "Success", and a failed row never keeps a
            // value, so further down a non-null Result always means success.
            if (data.Result is null && data.IsSuccessful)
                data.Result = "Success";

            if (!data.IsSuccessful)
                data.Result = null;

            // The layout is built once, from the first row whose Result is non-null after the step
            // above; e.g. a failed first row adds nothing, and a later successful row with a null
            // Result builds Title and Result.
            if (_columns.Count == 0 && data.Result != null)
            {
                var index = 0;

                _columns.Add("Title");
                ColumnAdded?.Invoke(this, new ColumnAddedEventArgs { Index = index++, ColumnName = "Title", Binding = ".Title" });
                // Scalars, strings and enums get one Result column; any other object gets one
                // column per public property.
                switch (data.Result)
                {
                    case ushort:
                    case uint:
                    case int:
                    case long:
                    case ulong:
                    case short:
                    case bool:
                    case string:
                        _columns.Add("Result");
                        ColumnAdded?.Invoke(this, new ColumnAddedEventArgs { Index = index++, ColumnName = "Result", Binding = ".Result" });
                        break;
                    default:
                        if (data.Result.GetType().IsEnum)
                        {
                            _columns.Add("Result");
                            ColumnAdded?.Invoke(this, new ColumnAddedEventArgs { Index = index++, ColumnName = "Result", Binding = ".Result" });
                        }
                        else
                        {
                            var properties = data.Result.GetType().GetProperties();
                            foreach (var prop in properties)
                            {
                                // A result type with its own Title property gets no column for it,
                                // because the row's Title column already holds that name.
                                if (!_columns.Contains(prop.Name))
                                {
                                    _columns.Add(prop.Name);
                                    ColumnAdded?.Invoke(this, new ColumnAddedEventArgs { Index = index++, ColumnName = prop.Name, Binding = ".Result." + prop.Name });
                                }
                            }
                        }
                        break;
                }
            }

            Items.Add(data);

            // A null Parameters counts as missing; once any row lacks the key, ResourceIDEnabled
            // stays false for the life of this view model.
            if (data.Parameters?.ContainsKey("ResourceID") != true)
            {
                ResourceIDEnabled = false;
            }
        }

        /// <summary>
        /// parameter is the grid's selected items; anything that is not an IList is ignored, and
        /// Cast throws if an item is not a FlattenedObvilixResult.
        /// </summary>
        private void SelectionChanged(object parameter)
        {
            if (parameter is System.Collections.IList list)
            {
                SelectedItems.Clear();

                foreach (var item in list.Cast<FlattenedObvilixResult>())
                    SelectedItems.Add(item);

                SingleDeviceActionsAvailable = SelectedItems.Count == 1;
            }
        }
    }
}
