using System.Windows.Controls;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SoftwareUpdates
{
    /// <summary>
    /// Software Updates Deployment Status: filters, the devices missing updates and the updates they miss.
    /// </summary>
    public partial class SoftwareUpdatesUserControl : UserControl
    {
        public SoftwareUpdatesUserControl()
        {
            InitializeComponent();
        }
    }
}
