using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.DeploymentLauncherPage
{
    /// <summary>
    /// Wizard page of the launcher controllers: one check box per client state.
    /// </summary>
    public partial class LauncherStatesPage : Page
    {
        public LauncherStatesPage()
        {
            InitializeComponent();
        }
    }
}
