using System.Windows.Controls;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan
{
    public partial class BitLockerScanUserControl : UserControl
    {
        public BitLockerScanUserControl()
        {
            InitializeComponent();
        }
    }
}
