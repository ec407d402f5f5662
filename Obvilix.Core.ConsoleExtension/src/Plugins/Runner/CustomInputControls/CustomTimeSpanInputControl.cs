/*
 * A WPF user control for time span input, built from its XAML by InitializeComponent.
 */
using System.Windows.Controls;
namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.CustomInputControls;
public partial class CustomTimeSpanInputControl : UserControl
{
    public CustomTimeSpanInputControl()
    {
        InitializeComponent();
    }
}
