/*
 * Code-behind for a window whose content comes from its markup; the constructor only loads it.
 */
using System.Windows;


namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults
{
    public partial class TabbedResults : Window
    {
        public TabbedResults()
        {
            this.InitializeComponent();
        }
    }
}
