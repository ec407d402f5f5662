/*
 * Code-behind for a text input deriving from UserControl; the constructor only builds the layout
 * declared in the paired XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls.Inputs
{
    /// <summary>
    /// Interaction logic for CustomTextInputControl.xaml
    /// </summary>
    public partial class CustomTextInputControl : UserControl
    {
        public CustomTextInputControl()
        {
            InitializeComponent();
        }
    }
}
