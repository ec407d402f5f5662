/*
 * Code-behind for the singleton result view; its constructor does nothing beyond loading the
 * layout defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.SingletonResult
{
    /// <summary>
    /// Interaction logic for SingletonControl.xaml
    /// </summary>
    public partial class SingletonControl : UserControl
    {
        public SingletonControl()
        {
            InitializeComponent();
        }
    }
}
