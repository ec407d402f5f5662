using System.Windows.Controls;

namespace EvviBex.Node.RestartOnIdle
{
    /// <summary>
    /// Interaction logic for RestartOnIdlePage
    /// </summary>
    public partial class RestartOnIdlePage : Page
    {
        public RestartOnIdlePage()
        {
            InitializeComponent();
        }
    }
}
