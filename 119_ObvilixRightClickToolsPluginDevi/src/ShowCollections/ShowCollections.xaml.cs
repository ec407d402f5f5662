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
    }
}
