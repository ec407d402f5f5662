using System.Collections;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common
{
    /// <summary>
    /// Shows rows read from the server (one column per property) with a line of status below.
    /// </summary>
    public partial class ResultsGridWindow : Window
    {
        public ResultsGridWindow(string title)
        {
            InitializeComponent();
            Title = title;
            Status.Text = "Loading...";
        }

        public void ShowResults(IEnumerable rows, string status)
        {
            Results.ItemsSource = rows;
            Status.Text = status;
        }
    }
}
