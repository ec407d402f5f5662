/*
 * Code-behind for a WPF control that opens clicked hyperlinks through the operating system. It
 * also toggles an error panel between a collapsed and an expanded row height, and copies an error
 * row's message to the clipboard when the row is clicked.
 */
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;


namespace Obvilix.RightClickTools.ConsoleExtension.Node.SccmAdDifference
{
    /// <summary>
    /// Interaction logic for SCCMADDifferenceControl.xaml
    /// </summary>
    public partial class SccmAdDifferenceControl : UserControl
    {
        public SccmAdDifferenceControl()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Opening the link can throw, for example when no handler is registered, and any exception
        /// is swallowed.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {            
            var url = e.Uri?.ToString();
            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    Process.Start(url);
                }
                catch { }
                
            }             
        }

        private void ErrorGridExpander_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var expander = sender as Expander;

            // Only clicks whose source is the Expander itself or a TextBlock in its header toggle
            // the panel; other clicks are left alone.
            if (e.Source.GetType() == typeof(Expander) || e.Source.GetType() == typeof(TextBlock))
            {
                // Check if the mouse button was pressed on the expander header
                if (expander.IsExpanded)
                {
                    // The row height changes with IsExpanded, 30 when collapsed and 210 when
                    // expanded, so the grid row follows the expander's state.
                    ErrorRow.Height = new GridLength(30);
                    expander.IsExpanded = false;
                }
                else
                {
                    ErrorRow.Height = new GridLength(210);
                    expander.IsExpanded = true;
                }

                // Marking the event handled keeps the Expander's own header toggle from running
                // and undoing this change.
                e.Handled = true;

            }
        }

        private void ErrorDataGridRow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Assumes the row's DataContext is an Error and copies its ErrorMessage.
            Clipboard.SetText((
                (sender as DataGridRow).DataContext
                as Error).ErrorMessage);
        }
    }
}
