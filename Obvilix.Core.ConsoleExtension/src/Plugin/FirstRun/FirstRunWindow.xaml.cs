using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun
{
    /// <summary>
    /// The licence wizard window; its DataContext is a <see cref="FirstRunViewModel"/>.
    /// </summary>
    public partial class FirstRunWindow : Window
    {
        public FirstRunWindow()
        {
            InitializeComponent();
        }
    }
}
