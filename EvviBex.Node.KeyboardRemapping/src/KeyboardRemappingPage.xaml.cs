using System.Windows.Controls;

namespace EvviBex.Node.KeyboardRemapping
{
    /// <summary>
    /// Interaction logic for KeyboardRemappingPage.xaml
    /// </summary>
    public partial class KeyboardRemappingPage : Page
    {
        public KeyboardRemappingPage()
        {
            InitializeComponent();
        }
    }
}
