using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Inputs.Editors
{
    /// <summary>
    /// Interaction logic for WindowSettingsEditor.xaml
    /// </summary>
    public partial class WindowSettingsEditor : UserControl
    {
        public WindowSettingsEditor()
        {
            InitializeComponent();
        }
    }
}
