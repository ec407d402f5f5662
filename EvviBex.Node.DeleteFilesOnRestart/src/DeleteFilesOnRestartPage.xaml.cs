/*
 * A page bound to a view model that lets the user pick one file through a dialog and add its path
 * to the model's FilesToDelete list, skipping duplicates. Grid keystrokes other than navigation
 * start cell editing.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EvviBex.Node.DeleteFilesOnRestart
{
    /// <summary>
    /// Interaction logic for DeleteFilesOnRestartPage.xaml
    /// </summary>
    public partial class DeleteFilesOnRestartPage : Page
    {
        private DeleteFilesOnRestartViewModel _context;
        /// <summary>
        /// Setting Context also sets DataContext, so bindings and OpenDialog use the same view
        /// model.
        /// </summary>
        public DeleteFilesOnRestartViewModel Context
        {
            get => _context;
            set
            {
                _context = value;
                this.DataContext = _context;
            }
        }

        /// <summary>
        /// The dialog opens here first, at the expanded system drive, and afterwards in the folder
        /// of the last chosen file.
        /// </summary>
        private string _lastFolder = Environment.ExpandEnvironmentVariables("%SystemDrive%");

        public DeleteFilesOnRestartPage()
        {
            InitializeComponent();
        }

        private void DataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            var grid = sender as DataGrid;
            // Arrow keys and Escape keep normal navigation, and any other key puts the current
            // cell into edit mode.
            if (!new Key[] { Key.Up, Key.Down, Key.Right, Key.Left, Key.Escape }.Any(x => x == e.Key))
            {
                grid.BeginEdit();
            }

            base.OnKeyDown(e);
        }

        public void OpenDialog(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog
            {
                Title = "Select file ",
                Multiselect = false,
                InitialDirectory = _lastFolder,
                Filter = "All Files (*.*)|*.*", FilterIndex = 0
            };

            if (dialog.ShowDialog() == true)
            {
                _lastFolder = Path.GetDirectoryName(dialog.FileName);
                // The file is added only when DataContext is this view model type, but _lastFolder
                // has already been updated either way.
                if (this.DataContext is DeleteFilesOnRestartViewModel vm)
                {
                    var model = new LocalFile { Path = dialog.FileName, DisplayName = dialog.FileName };
                    foreach (var file in vm.FilesToDelete)
                    {
                        // The duplicate check is an exact, case-sensitive DisplayName match that
                        // exits without adding.
                        if (file.DisplayName == model.DisplayName) return;
                    }
                    vm.FilesToDelete.Add(model);
                }
            }
        }
    }
}
