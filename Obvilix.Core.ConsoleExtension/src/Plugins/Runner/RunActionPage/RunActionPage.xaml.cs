using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.RunActionPage
{
    /// <summary>
    /// Last runner wizard page: run now or schedule; DataContext is a <see cref="RunActionViewModel"/>.
    /// </summary>
    public partial class RunActionPage : Page
    {
        public RunActionPage()
        {
            InitializeComponent();
        }
    }
}
