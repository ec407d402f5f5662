/*
 * Window whose only behavior beyond loading its markup is closing itself from its cancel click
 * handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    public partial class ReportErrorMsgWindow : Window
    {
        public ReportErrorMsgWindow()
        {
            InitializeComponent();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }


    }
}
