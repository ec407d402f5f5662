using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.Success
{
    /// <summary>
    /// Last page of the licence wizard; DataContext is a <see cref="SuccessViewModel"/>.
    /// </summary>
    public partial class SuccessPage : Page
    {
        public SuccessPage()
        {
            InitializeComponent();
        }
    }
}
