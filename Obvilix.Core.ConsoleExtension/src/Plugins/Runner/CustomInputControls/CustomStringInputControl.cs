/*
 * A WPF user control for string input, built from its XAML by InitializeComponent.
 */
using System.Windows.Controls;
namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.CustomInputControls;
public partial class CustomStringInputControl : UserControl
{
    public CustomStringInputControl()
    {
        InitializeComponent();
    }
}
