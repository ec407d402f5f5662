/*
 * Hosts the plugin configuration window and wires it to an IConfigurePluginViewModel held in
 * DataContext. The view model can close the window by raising RequestClose. Before a tab click
 * changes the selection, the user is asked whether to save unsaved changes in the current content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure
{
    /// <summary>
    /// Interaction logic for ConfigurePluginView.xaml
    /// </summary>
    internal partial class ConfigurePluginView : Window
    {
        public ConfigurePluginView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler is attached only if DataContext implements IConfigurePluginViewModel when
        /// the window loads, so a DataContext set later cannot close the window.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is IConfigurePluginViewModel model)
            {
                model.RequestClose += RequestClose;
            }
        }

        private void RequestClose(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This preview event reaches the handler before the tab reacts to the click, which lets
        /// the switch be confirmed or blocked.
        /// </summary>
        private void TabItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source is TabItem item)
            {
                if (this.DataContext is IConfigurePluginViewModel model)
                {
                    if (model.RenderedContent.DataContext is IObvilixConfigurationViewModel content)
                    {
                        // With no unsaved changes the event stays unhandled, so the tab is
                        // selected normally.
                        if (content.UnsavedChanges)
                        {
                            var result = MessageBox.Show("Do you want to save your changes?", "Save Changes?", MessageBoxButton.YesNoCancel);
                            switch (result)
                            {
                                case MessageBoxResult.Yes:
                                    // Save runs before the new tab is selected, so the edits still
                                    // showing are the ones saved.
                                    content.Save.Execute(null);
                                    item.IsSelected = true;
                                    break;
                                case MessageBoxResult.No:
                                    item.IsSelected = true;
                                    break;
                                case MessageBoxResult.Cancel:
                                    // Marking the event handled stops the click from reaching the
                                    // tab, so the current tab and its edits stay in place.
                                    e.Handled = true;
                                    break;
                                // Any other result is treated like Cancel.
                                default:
                                    e.Handled = true;
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}
