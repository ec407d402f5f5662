using System;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.Security.SetLAPSPasswordExpiration
{
    public partial class SetLapsPasswordExpirationWindow : Window
    {
        public SetLapsPasswordExpirationWindow()
        {
            InitializeComponent();
            ExpirationDate.SelectedDate = DateTime.Today;
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = ExpirationDate.SelectedDate.HasValue;
        }
    }
}
