/*
 * Code-behind for a WPF view that maps mouse and selection events from nested data grids onto the
 * objects bound as DataContext. Row clicks flip expansion flags on the clicked item. Expander
 * clicks are intercepted and toggle one error, all errors through the view model, or the height of
 * ErrorRow. Selection changes in the parent grid and in each error's device grid are copied into
 * the bound object's SelectedItems, which is cleared first so it matches the grid. A collection
 * filter hides items whose IsVisible is false.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Navigation;
using Obvilix.Core.ConsoleExtension.Shared.UI.UserControls;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    internal partial class ExpandableDataGridUserControl
    {
        public ExpandableDataGridUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null whenever DataContext is not an IExpandableView, so handlers that use it check first
        /// or use null-conditional calls.
        /// </summary>
        public IExpandableView ViewModel => DataContext as IExpandableView;

        private void DataGridRow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //This was the only fix i could get working with my virtualized datagrids for mouse clicks setting IEXpandable.isExpanded appropriately
            if (e.Source is DataGridDetailsPresenter)
            {
                // Clicks that start inside the details area leave the row as it is, so working in
                // the expanded content does not collapse it.
                return;
            }

            if (sender is DataGridRow row)
            {
                if (row.DataContext is IExpandable item)
                {
                    // Rows whose data is not IExpandable ignore the click.
                    item.IsExpanded = !item.IsExpanded;
                }
            }
        }

        private void DevicesDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var currentGrid = sender as DataGrid;
            if (currentGrid == null)
            {
                return;
            }


            // Device grids carry their owning Error as DataContext; any other context leaves the
            // selection untouched.
            if (!(currentGrid.DataContext is Error error))
            {
                return;
            }

            // Clearing and then refilling makes error.SelectedItems match the grid, and only
            // ErrorDevice items are copied.
            error.SelectedItems.Clear();
            foreach (var item in currentGrid.SelectedItems.OfType<ErrorDevice>())
            {
                error.SelectedItems.Add(item);
            }

            if (currentGrid.ContextMenu is ConfigMgrContextMenu contextMenu)
            {
                // OfType is deferred, so the menu enumerates the grid's SelectedItems at the
                // moment it reads them.
                contextMenu.ConfigMgrObjects = currentGrid.SelectedItems.OfType<ErrorDevice>();
            }
        }

        private void ErrorDataGridRow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //This was the only fix i could get working with my virtualized datagrids for mouse clicks setting IExpandable.isExpanded appropriately
            if (e.Source is DataGridDetailsPresenter)
            {
                return;
            }

            if (sender is DataGridRow row)
            {
                if (row.DataContext is Error item)
                {
                    item.Expanded = !item.Expanded;
                }
            }
        }

        void ErrorExpander_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled before toggling keeps the Expander's own click handling
            // from running as well, so the Error's Expanded flag decides the state.
            e.Handled = true;
            if (sender is Expander expander)
            {
                if (expander.DataContext is Error error)
                {
                    error.Expanded = !error.Expanded;
                }
            }
        }

        void ErrorExpanderExpandAll_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            ViewModel?.ToggleErrorExpansion();
        }

        void ErrorGridExpander_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var grid = sender as Expander;
            //Toggle row height
            if (e.Source.GetType() == typeof(Expander) || e.Source.GetType() == typeof(TextBlock))
            {
                // Only clicks whose source is exactly an Expander or a TextBlock toggle the row;
                // clicks anywhere else pass through unhandled.
                if (grid.IsExpanded)
                {
                    // Collapsing sets ErrorRow to 30 device-independent pixels, and expanding sets
                    // it to 220.
                    ErrorRow.Height = new GridLength(30);
                    grid.IsExpanded = false;
                }
                else
                {
                    ErrorRow.Height = new GridLength(220);
                    grid.IsExpanded = true;
                }
                e.Handled = true;
            }

        }

        private void FilteredData_Filter(object sender, FilterEventArgs e)
        {
            // Items that are not IExpandable are always accepted.
            e.Accepted = (e.Item as IExpandable)?.IsVisible ?? true;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Null or empty URIs are skipped, and any exception from launching the URI is
            // discarded, so the click has no effect.
            if (!string.IsNullOrEmpty(e.Uri?.ToString()))
            {
                try
                {
                    System.Diagnostics.Process.Start(e.Uri.ToString());
                }
                catch
                {
                }
            }
        }

        private void ParentDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            ViewModel.SelectedItems.Clear();

            foreach (var item in ParentDataGrid.SelectedItems.OfType<IExpandable>())
            {
                ViewModel.SelectedItems.Add(item);
            }

            // The change notification is raised once, after the full selection has been copied.
            ViewModel.NotifyPropertyChanged("SelectedItems");
        }

    }
}
