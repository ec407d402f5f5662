using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.StateLauncher
{
    /// <summary>
    /// The state launcher window; its DataContext is an <see cref="IStateLauncherViewModel{T}"/>.
    /// </summary>
    public partial class StateLauncherView : Window
    {
        public StateLauncherView()
        {
            InitializeComponent();
        }
    }
}
