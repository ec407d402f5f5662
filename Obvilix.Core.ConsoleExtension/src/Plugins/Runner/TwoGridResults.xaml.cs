/*
 * Shows a multi-device job's results in two grids, one for successes and one for failures, plus a
 * log text box. Whenever the DataContext changes, the window moves its handlers from the old view
 * model to the new one. The view model then adds columns and requests closing through those
 * events. Closing while a job runs asks whether to cancel it first.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner
{
    public partial class TwoGridResults : Window
    {
        public TwoGridResults()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Null when the DataContext is not an IMultiDeviceViewModel, which is why Window_Closing
        /// uses the null-conditional operator.
        /// </summary>
        private IMultiDeviceViewModel ViewModel => this.DataContext as IMultiDeviceViewModel;

        private void Context_FailedColumnAdded(object sender, ColumnAddedEventArgs e)
        {
            // The event may be raised off the UI thread, so Invoke runs the column creation
            // synchronously on the dispatcher, where DataGrid columns must be changed.
            Application.Current.Dispatcher.Invoke(() =>
            {
                try
                {
                    // The binding path .[Name] reads the row item's indexer, so a column named
                    // Host binds to row["Host"].
                    DataGridTextColumn newColumn = new DataGridTextColumn
                    {
                        Header = e.ColumnName,
                        Binding = new System.Windows.Data.Binding($".[{e.ColumnName}]"),
                        DisplayIndex = e.Index
                    };

                    this.Failed.Columns.Add(newColumn);
                }
                catch
                {
                    // If adding at the requested DisplayIndex throws, for example when it exceeds
                    // the current column count, a new column without an index is added instead and
                    // takes the default position.
                    DataGridTextColumn newColumn = new DataGridTextColumn
                    {
                        Header = e.ColumnName,
                        Binding = new System.Windows.Data.Binding($".[{e.ColumnName}]")
                    };

                    this.Failed.Columns.Add(newColumn);
                }
            });
        }

        private void Context_RequestClose(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void Context_SuccessColumnAdded(object sender, ColumnAddedEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                try
                {
                    // Works like the failed grid: the column goes at the requested position and
                    // falls back to the default position if that throws.
                    DataGridTextColumn newColumn = new DataGridTextColumn
                    {
                        Header = e.ColumnName,
                        Binding = new System.Windows.Data.Binding($".[{e.ColumnName}]"),
                        DisplayIndex = e.Index
                    };

                    this.Success.Columns.Add(newColumn);
                }
                catch
                {
                    DataGridTextColumn newColumn = new DataGridTextColumn
                    {
                        Header = e.ColumnName,
                        Binding = new System.Windows.Data.Binding($".[{e.ColumnName}]")
                    };

                    this.Success.Columns.Add(newColumn);
                }
            });
        }

        private void Txt_Log_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (sender is System.Windows.Controls.TextBox textBox)
            {
                // Keeps the newest log output visible.
                textBox.ScrollToEnd();
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.ViewModel?.Executing == true)
            {
                // Yes and No both let the window close; only Cancel keeps it open.
                var result = MessageBox.Show(
                    "Do you want to cancel the job before closing?",
                    "Cancel Job?",
                    MessageBoxButton.YesNoCancel);

                if (result == MessageBoxResult.Cancel)
                {
                    e.Cancel = true;
                }

                if (result == MessageBoxResult.Yes)
                {
                    // The window is hidden before the job is cancelled, and closing still proceeds
                    // because e.Cancel stays false.
                    this.Hide();
                    this.ViewModel.CancelJob();
                }
            }
        }

        private void Window_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is IMultiDeviceViewModel oldVM)
            {
                // Detaching from the old view model stops it from driving this window or keeping
                // it alive through its event handlers.
                oldVM.SuccessColumnAdded -= this.Context_SuccessColumnAdded;
                oldVM.FailedColumnAdded -= this.Context_FailedColumnAdded;
                oldVM.RequestClose -= this.Context_RequestClose;
            }

            if (e.NewValue is IMultiDeviceViewModel newVM)
            {
                newVM.SuccessColumnAdded += this.Context_SuccessColumnAdded;
                newVM.FailedColumnAdded += this.Context_FailedColumnAdded;
                newVM.RequestClose += this.Context_RequestClose;
            }
        }
    }
}
