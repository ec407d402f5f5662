namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls.Inputs
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for CustomIntegerInputControl.xaml
    /// </summary>
    public partial class CustomIntegerInputControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomIntegerInputControl"/> class.
        /// </summary>
        public CustomIntegerInputControl()
        {
            this.InitializeComponent();
        }
    }
}
