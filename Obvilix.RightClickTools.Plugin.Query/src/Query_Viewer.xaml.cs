/*
 * Code-behind for the query window that forwards tree selection, list selection and query-text
 * edits to the view model held in viewModel. That property must be set before any of these events
 * fire.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.DataStructures;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Query
{
    /// <summary>
    /// Interaction logic for Query_Viewer.xaml
    /// </summary>
    public partial class Query_Viewer : Window
    {
        public Query_Viewer()
        {
            InitializeComponent();
        }

        public DisplayQuery_ViewModel viewModel { get; set; }

        private void CollectionSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            int tag;
            // A Tag that is missing or is not an integer string leaves tag at 0, so folder 0 is
            // requested.
            int.TryParse((e.NewValue as TreeViewItem).Tag as string, out tag);
            viewModel.CollectionFolderSelectionChanged(tag);
        }

        private void listCollectionSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Errors from rebuilding the query text are shown in a message box instead of
                // escaping the event handler.
                viewModel.ModifyQueryText();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Quick Query", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void TxtQuery_TextChanged(object sender, TextChangedEventArgs e)
        {
            viewModel.QueryInfo.EditedQueryText = this.txtQuery.Text;
        }
    }
}
