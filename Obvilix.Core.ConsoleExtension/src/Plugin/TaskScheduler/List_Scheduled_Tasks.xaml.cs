/*
 * Code-behind for a WPF window whose only behaviour is building its XAML-defined content on
 * construction.
 */
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugin.TaskScheduler
{
    /// <summary>
    /// Interaction logic for List_Scheduled_Tasks.xaml
    /// </summary>
    public partial class List_Scheduled_Tasks : Window
    {
        public List_Scheduled_Tasks()
        {
            InitializeComponent();
        }
    }
}
