/*
 * Code-behind for a window that reads an ITaskResultDetailsViewModel from its DataContext. On load
 * it warns if that view model was not initialized. It copies the selections in the success and
 * failed grids into the matching result view models.
 */
using System.Windows;
using System.Windows.Controls;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using ResultClass = Obvilix.Core.ConsoleExtension.Shared.UI.DataGridViewModel;

namespace Obvilix.Core.ConsoleExtension.Plugin.TaskScheduler
{
    /// <summary>
    /// Interaction logic for TaskResultDetailsWindow.xaml
    /// </summary>
    public partial class TaskResultDetailsWindow : Window
    {
        #region Constructors

        public TaskResultDetailsWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// This is null when DataContext is unset or is not this interface, which is why every use
        /// below goes through null-conditional access.
        /// </summary>
        public ITaskResultDetailsViewModel ViewModel => this.DataContext as ITaskResultDetailsViewModel;

        #endregion

        #region Methods

        /// <summary>
        /// Executes when the view has loaded.  If init was not called, an error will be shown.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Comparing with true covers both a missing view model and IsInitialized being false;
            // the window stays open either way.
            if (this.ViewModel?.IsInitialized != true)
                MessageBox.Show("The view model has not been initialized.  Please call the Init method before showing the window.", "Not Initialized", MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        private void SuccessDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The list is cleared and rebuilt from the grid's full selection rather than from the
            // event's added and removed items, so it always mirrors the grid exactly.
            this.ViewModel?.SelectedTaskResult?.Success?.SelectedItems?.Clear();
            foreach (var obj in this.SuccessDataGrid.SelectedItems)
            {
                // Selected items of any other type are skipped.
                if (!(obj is FlattenedObvilixResult flattenedRes))
                    continue;

                this.ViewModel?.SelectedTaskResult?.Success?.SelectedItems?.Add(flattenedRes);
            }

            // One notification is raised after the whole list is rebuilt, so listeners see the
            // final selection instead of each addition.
            this.ViewModel?.SelectedTaskResult?.Success?.NotifyPropertyChanged(nameof(ResultClass.SelectedItems));
        }

        private void FailedDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same steps as the success grid, applied to the failed results.
            this.ViewModel?.SelectedTaskResult?.Failed?.SelectedItems?.Clear();
            foreach (var obj in this.FailedDataGrid.SelectedItems)
            {
                if (!(obj is FlattenedObvilixResult flattenedRes))
                    continue;

                this.ViewModel?.SelectedTaskResult?.Failed?.SelectedItems?.Add(flattenedRes);
            }

            this.ViewModel?.SelectedTaskResult?.Failed?.NotifyPropertyChanged(nameof(ResultClass.SelectedItems));
        }

        #endregion
    }
}
