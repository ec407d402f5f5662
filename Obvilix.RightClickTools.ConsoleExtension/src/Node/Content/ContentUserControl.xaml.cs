/*
 * Handles events for a results view. Clicking an error row copies its message to the clipboard.
 * Clicking an expander header toggles the expander and resizes the grid row that holds the errors.
 * Clicking a hyperlink opens its target with the shell.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Node.Content
{
    using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Navigation;

    /// <summary>
    /// Interaction logic for ContentUserControl.xaml
    /// </summary>
    public partial class ContentUserControl
    {
        public ContentUserControl()
        {
            this.InitializeComponent();
        }

        private void ErrorDataGridRow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The clicked row is expected to be bound to an Error item.
            var item = (sender as DataGridRow).DataContext as Error;
            Clipboard.SetText(item.ErrorMessage);
        }

        private void ErrorGridExpander_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var expander = sender as Expander;
            // Only clicks whose source is the Expander itself or a TextBlock, such as its header
            // text, are handled, so clicks on other controls inside the expanded content pass
            // through.
            if (e.Source.GetType() == typeof(Expander) || e.Source.GetType() == typeof(TextBlock))
            {
                if (expander.IsExpanded)
                {
                    // Row height follows the state: 30 when collapsed, 210 when expanded.
                    ErrorRow.Height = new GridLength(30);
                    expander.IsExpanded = false;
                }
                else
                {
                    ErrorRow.Height = new GridLength(210);
                    expander.IsExpanded = true;
                }

                // Marking the preview event handled keeps the Expander from toggling itself as
                // well, which would undo this change.
                e.Handled = true;
            }
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Uri?.ToString()))
            {
                try
                {
                    Process.Start(e.Uri.ToString());
                }
                catch { }
            }
        }
    }
}
