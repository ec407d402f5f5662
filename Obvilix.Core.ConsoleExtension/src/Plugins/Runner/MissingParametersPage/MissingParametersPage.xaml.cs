using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.MissingParametersPage
{
    /// <summary>
    /// Wizard page asking for the builder action's custom input parameters; DataContext is a MissingParametersViewModel.
    /// </summary>
    public partial class MissingParametersPage : Page
    {
        public MissingParametersPage()
        {
            InitializeComponent();
        }
    }
}
