namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls.Inputs
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for CustomBooleanInputControl.xaml
    /// </summary>
    public partial class CustomBooleanInputControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBooleanInputControl"/> class.
        /// </summary>
        public CustomBooleanInputControl()
        {
            this.InitializeComponent();
        }
    }
}
