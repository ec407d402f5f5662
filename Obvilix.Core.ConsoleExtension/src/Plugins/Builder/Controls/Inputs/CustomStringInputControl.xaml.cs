/*
 * Code-behind for a string input; the constructor only builds the XAML-defined layout, and the
 * base class comes from the markup half.
 */
using System.Windows;
using System.Windows.Controls;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls.Inputs
{
    /// <summary>
    /// Interaction logic for CustomStringInputControl.xaml
    /// </summary>
    public partial class CustomStringInputControl
    {
        public CustomStringInputControl()
        {
            InitializeComponent();
        }
    }
}
