/*
 * A WPF user control for integer input, built from its XAML by InitializeComponent.
 */
using System.Windows.Controls;
namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.CustomInputControls;
public partial class CustomIntegerInputControl : UserControl
{
    public CustomIntegerInputControl()
    {
        InitializeComponent();
    }
}
