/*
 * A WPF user control for string list input, built from its XAML by InitializeComponent.
 */
using System.Windows.Controls;
namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.CustomInputControls;
public partial class CustomStringListInputControl : UserControl
{
    public CustomStringListInputControl()
    {
        InitializeComponent();
    }
}
