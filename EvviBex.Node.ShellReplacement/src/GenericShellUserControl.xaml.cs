/*
 * Provides the code-behind for an editor of a GenericShell. The constructor points the Root
 * element's DataContext at the control so the XAML binds to Styles, CloseBehaviors and Shell. It
 * fills both lists once from their enums in ascending numeric order. Shell is a dependency
 * property that the host sets. OpenDialog lets the user pick an executable and writes its path
 * into that Shell.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using EvviBex.Models;
using WindowStyle = EvviBex.Models.ShellReplacementData.WindowStyle;

namespace EvviBex.Node.ShellReplacement
{
    /// <summary>
    /// Interaction logic for GenericShellUserControl.xaml
    /// </summary>
    public partial class GenericShellUserControl : UserControl
    {
        /// <summary>
        /// Registered without metadata, so Shell defaults to null and has no change callback.
        /// </summary>
        public static DependencyProperty ShellProperty =
            DependencyProperty.Register("Shell", typeof(GenericShell), typeof(GenericShellUserControl));

        public GenericShellUserControl()
        {
            this.InitializeComponent();
            // Setting the context on Root rather than on the control keeps the control's own
            // DataContext inherited, so a host can still bind Shell from its context.
            this.Root.DataContext = this;

            this.Styles = new ObservableCollection<string>();
            // Styles holds the enum names as strings, sorted by their underlying numbers.
            foreach (var windowsStyle in Enum.GetValues(typeof(WindowStyle)).Cast<WindowStyle>().OrderBy(x => (int)x).ToList())
            {
                this.Styles.Add(windowsStyle.ToString());
            }

            // Unlike Styles, this list holds the enum values themselves rather than their names.
            this.CloseBehaviors = new ObservableCollection<ApplicationCloseBehavior>();
            foreach (ApplicationCloseBehavior closeBehavior in Enum.GetValues(typeof(ApplicationCloseBehavior)).Cast<ApplicationCloseBehavior>().OrderBy(x => (int)x).ToList())
            {
                this.CloseBehaviors.Add(closeBehavior);
            }
        }

        public ObservableCollection<string> Styles { get; set; }

        public ObservableCollection<ApplicationCloseBehavior> CloseBehaviors { get; set; }

        public GenericShell Shell
        {
            get { return this.GetValue(ShellProperty) as GenericShell; }
            set { this.SetValue(ShellProperty, value); }
        }

        public void OpenDialog(object sender, RoutedEventArgs e)
        {
            // FilterIndex 1 preselects the .exe filter, and browsing starts in Program Files.
            var dialog = new OpenFileDialog
            {
                Title = "Select Shell Replacement Path",
                Multiselect = false,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                Filter = "Executable Files (*.exe)|*.exe|All Files (*.*)|*.*",
                FilterIndex = 1
            };

            var result = dialog.ShowDialog();

            // A cancelled dialog (false or null result) or an unset Shell leaves Path unchanged.
            if (result == true && this.Shell != null)
            {
                this.Shell.Path = dialog.FileName;
            }
        }
    }
}
