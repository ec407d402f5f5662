/*
 * Shows a view model's job results in two data grids and keeps the window and that view model in
 * step. DataContextChanged moves the close-request and added-column subscriptions from the old
 * view model to the new one. Each grid's selection is copied into the matching view model list,
 * and a change notification follows. Closing while a job is executing asks whether to cancel the
 * job first.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI.UserControls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Navigation;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults
{
    /// <summary>
    /// Interaction logic for TwoGridResultsWindow.xaml
    /// </summary>
    internal partial class TwoGridResultsWindow : Window
    {
        public TwoGridResultsWindow()
        {
            // Subscribing before InitializeComponent means a DataContext assigned during
            // initialization still gets its handlers attached.
            DataContextChanged += TwoGridResults_DataContextChanged;
            InitializeComponent();
        }

        public ITwoGridResultsViewModel? ViewModel
        {
            get => DataContext as ITwoGridResultsViewModel;
            set
            {
                // Null is ignored, so this setter cannot clear the DataContext; the getter returns
                // null whenever DataContext is not an ITwoGridResultsViewModel.
                if (value == null)
                    return;

                DataContext = value;
            }
        }

        private void Context_RequestClose(object? sender, EventArgs e)
        {
            Close();
        }

        private void Context_SuccessColumnAdded(object? sender, ColumnAddedEventArgs e)
        {
            // The column binds to the property path in e.Binding and is placed at e.Index in
            // display order, not at its position in the Columns collection.
            DataGridTextColumn textColumn = new()
            {
                Header = e.ColumnName,
                Binding = new Binding(e.Binding),
                DisplayIndex = e.Index
            };

            SuccessDataGrid.Columns.Add(textColumn);
        }

        private void FailedDataGrid_SelectionChanged(object? sender, SelectionChangedEventArgs e)
        {
            // The list is cleared and rebuilt so it always matches the grid's current selection;
            // rows that are not FlattenedObvilixResult are skipped.
            ViewModel?.Failed?.SelectedItems?.Clear();

            foreach (var item in FailedDataGrid.SelectedItems)
            {
                if (item is FlattenedObvilixResult result)
                    ViewModel?.Failed?.SelectedItems?.Add(result);
            }

            // The list is changed in place, so bindings are told explicitly; nameof gives just
            // "SelectedItems".
            ViewModel?.Failed?.NotifyPropertyChanged(nameof(TwoGridResultsViewModel.Failed.SelectedItems));
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // Any exception from starting the process is swallowed, so a link that cannot open
                // fails silently.
                Process.Start(e.Uri.ToString());
            }
            catch { }
        }

        private void SuccessDataGrid_SelectionChanged(object? sender, SelectionChangedEventArgs e)
        {
            ViewModel?.Success?.SelectedItems?.Clear();

            foreach (var item in SuccessDataGrid.SelectedItems)
            {
                if (item is FlattenedObvilixResult result)
                    ViewModel?.Success?.SelectedItems?.Add(result);
            }

            ViewModel?.Success?.NotifyPropertyChanged(nameof(TwoGridResultsViewModel.Success.SelectedItems));
        }

        private void TwoGridResults_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Remove from event handlers from our old Context
            if (e.OldValue is TwoGridResultsViewModel oldViewModel)
                oldViewModel.SuccessColumnAdded -= Context_SuccessColumnAdded;

            if (e.OldValue is ITwoGridResultsViewModel oldContext)
                oldContext.RequestClose -= Context_RequestClose;

            // Add the event handlers to our new Context
            if (e.NewValue is TwoGridResultsViewModel newViewModel)
                newViewModel.SuccessColumnAdded += Context_SuccessColumnAdded;

            if (e.NewValue is ITwoGridResultsViewModel newContext)
                newContext.RequestClose += Context_RequestClose;
        }

        private void Txt_Log_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps the newest log text in view as lines are appended.
            if (sender is TextBox textBox)
                textBox.ScrollToEnd();
        }

        private void Window_Closing(object? sender, CancelEventArgs e)
        {
            if (ViewModel?.Executing != true)
                return;

            // Yes cancels the job and closes, No closes without cancelling, and Cancel keeps the
            // window open.
            MessageBoxResult result = MessageBox.Show("Do you want to cancel the job before closing?", "Cancel Job?", MessageBoxButton.YesNoCancel);

            if (result == MessageBoxResult.Cancel)
                e.Cancel = true;

            if (result == MessageBoxResult.Yes)
            {
                // The window hides before CancelJob runs, and then the close goes ahead because
                // e.Cancel stays false.
                Hide();
                ViewModel?.CancelJob();
            }
        }
    }
}
