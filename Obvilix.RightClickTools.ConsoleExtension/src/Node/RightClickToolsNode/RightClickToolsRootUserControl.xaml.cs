using System.Windows.Controls;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.RightClickToolsNode
{
    /// <summary>
    /// The Right Click Tools root node: edition, licence holder, versions and links (RightClickToolsRootViewModel).
    /// </summary>
    public partial class RightClickToolsRootUserControl : UserControl
    {
        public RightClickToolsRootUserControl()
        {
            InitializeComponent();
        }
    }
}
