namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls.Inputs
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for CustomDateTimeInputControl.xaml
    /// </summary>
    public partial class CustomDateTimeInputControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomDateTimeInputControl"/> class.
        /// </summary>
        public CustomDateTimeInputControl()
        {
            this.InitializeComponent();
        }
    }
}
