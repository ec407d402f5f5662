/*
 * Code-behind for a time-span input deriving from UserControl; the constructor only calls
 * InitializeComponent to build the layout the paired XAML declares.
 */
using System.Windows;
using System.Windows.Controls;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls.Inputs
{
    /// <summary>
    /// Interaction logic for CustomTimeSpanInputControl.xaml
    /// </summary>
    public partial class CustomTimeSpanInputControl : UserControl
    {
        public CustomTimeSpanInputControl()
        {
            InitializeComponent();
        }
    }
}
