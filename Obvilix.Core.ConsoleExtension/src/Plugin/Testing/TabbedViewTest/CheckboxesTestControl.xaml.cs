/*
 * Code-behind for a checkbox test control; the constructor only calls InitializeComponent to build
 * the layout declared in the paired XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest
{
    /// <summary>
    /// Interaction logic for CheckboxesTestControl.xaml
    /// </summary>
    internal partial class CheckboxesTestControl : UserControl
    {
        public CheckboxesTestControl()
        {
            InitializeComponent();
        }
    }
}
