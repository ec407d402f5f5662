/*
 * A dialog whose button click sets StartClicked and closes the window; closing any other way
 * leaves StartClicked false unless something else sets it.
 */
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System.Windows;
namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.MissingParameters;
public partial class MissingParametersWindow : Window
{
    public bool StartClicked { get; set; }
    public MissingParametersWindow()
    {
        InitializeComponent();
    }
    void Button_Click(object sender, RoutedEventArgs e)
    {
        StartClicked = true;
        Close();
    }
}
