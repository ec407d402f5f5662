/*
 * Code-behind for the deployments view; the constructor only loads the layout defined in XAML.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Node.Deployments
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for DeploymentsControl.xaml.
    /// </summary>
    public partial class DeploymentsControl : UserControl
    {
        public DeploymentsControl()
        {
            InitializeComponent();
        }
    }
}
