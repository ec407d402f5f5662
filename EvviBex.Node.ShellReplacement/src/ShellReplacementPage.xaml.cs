/*
 * Code-behind for the shell replacement page. Its only logic is a file picker that writes the
 * chosen executable path into the shell selected on the bound ShellReplacementViewModel, then
 * resets the selection so bindings see a change.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using static System.Environment;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace EvviBex.Node.ShellReplacement
{
    /// <summary>
    /// Interaction logic for ShellReplacementPage.xaml
    /// </summary>
    public partial class ShellReplacementPage : Page
    {
        public ShellReplacementPage()
        {
            InitializeComponent();
        }

        public void OpenDialog(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Select Shell Replacement Path";
            dialog.Multiselect = false;
            dialog.InitialDirectory = GetFolderPath(SpecialFolder.ProgramFiles);
            dialog.Filter = "Executable Files (*.exe)|*.exe|All Files (*.*)|*.*";
            dialog.FilterIndex = 1;

            // Nothing happens when the dialog is cancelled or the DataContext is not the view
            // model.
            if (dialog.ShowDialog() == true)
            {
                if (DataContext is ShellReplacementViewModel viewModel)
                {
                    viewModel.SelectedAvailableShell.Path = dialog.FileName;
                    string DisplayName = viewModel.SelectedAvailableShell.DisplayName;
                    // After the path is set, SelectedAvailableShell is reassigned to a configured
                    // shell from Shells. It becomes the first configured shell with the same
                    // display name, or the first configured shell if none matches. It stays
                    // unchanged if Shells is empty. Each assignment raises PropertyChanged.
                    viewModel.SelectedAvailableShell = viewModel.Shells.FirstOrDefault() ?? viewModel.SelectedAvailableShell;

                    foreach (var shell in viewModel.Shells)
                    {
                        if (shell.DisplayName == DisplayName)
                        {
                            viewModel.SelectedAvailableShell = shell;
                            break;
                        }
                    }
                }
            }
        }
    }
}
