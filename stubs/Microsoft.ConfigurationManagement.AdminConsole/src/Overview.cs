// Stand-in for Microsoft.EnterpriseManagement.UI.WpfViews.Overview, the console's overview view type. Obvilix.Core.ConsoleExtension names it
// as the view type of its node (ConsoleNodeView.TypeOfView); the view shows its controller's Content.
using System.Windows.Controls;

namespace Microsoft.EnterpriseManagement.UI.WpfViews
{
    public class Overview : ContentControl
    {
    }
}
