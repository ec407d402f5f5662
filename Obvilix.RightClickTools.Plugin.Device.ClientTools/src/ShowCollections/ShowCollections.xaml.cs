/*
 * Code-behind for the device collections window: it closes on the button and forwards the grid
 * selection to the view model.
 */
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ShowCollections
{
    public partial class Device_ShowCollections : Window
    {
        public Device_ShowCollections()
        {
            InitializeComponent();
        }
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passes the grid's SelectedItems to the view model's SelectionChanged command; nothing
        /// happens if DataContext is of another type.
        /// </summary>
        private void Collections_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            (DataContext as Device_ShowCollections_ViewModel)?.SelectionChanged.Execute(DataCollections.SelectedItems);
        }
    }
}
