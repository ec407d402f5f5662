/*
 * Code-behind for a WPF control that sizes a collapsible error row to match its expander, copies a
 * clicked error's message to the clipboard, and opens hyperlinks through the shell.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.LapsScan
{
    public partial class LapsScanUserControl : UserControl
    {
        public LapsScanUserControl()
        {
            InitializeComponent();
        }

        private void ErrorGridExpander_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Expander expander = sender as Expander;

            // Only clicks whose source is the Expander itself or a TextBlock toggle the panel, so
            // clicks on other content inside it are left alone.
            if (e.Source.GetType() == typeof(Expander) || e.Source.GetType() == typeof(TextBlock))
            {
                if (expander.IsExpanded)
                {
                    ErrorRow.Height = new GridLength(30);
                    
                    expander.IsExpanded = false;
                }
                else
                {
                    ErrorRow.Height = new GridLength(210);

                    expander.IsExpanded = true;
                }

                // Marking the click handled keeps the expander from toggling itself again, which
                // would leave the row height out of step.
                e.Handled = true;
            }
        }

        private void ErrorDataGridRow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The row's DataContext is expected to be an Error; its message text replaces the
            // clipboard contents.
            System.Windows.Clipboard.SetText(((sender as DataGridRow).DataContext as Core.ConsoleExtension.Shared.UI.TabbedResultsView.Error).ErrorMessage);
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Uri?.ToString()))
            {
                try
                {
                    // Any failure to launch the URI is swallowed, so such a link simply does
                    // nothing.
                    Process.Start(e.Uri.ToString());
                }
                catch
                { }
            }
        }
    }
}
