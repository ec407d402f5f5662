/*
 * Code-behind for a control that loads an inline HTML page embedding a video iframe into its `Web`
 * browser element as soon as it is created.
 */
using System.Windows.Controls;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SccmAdDifference
{
    /// <summary>
    /// Interaction logic for AccessDeniedUserControl.xaml
    /// </summary>
    public partial class AccessDeniedUserControl : UserControl
    {
        public AccessDeniedUserControl()
        {
            InitializeComponent();
            // The X-UA-Compatible meta tag asks the embedded browser to render in its newest
            // engine mode so the iframe player can load.
            Web.NavigateToString("<html><head><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"></meta></head><iframe width=\"560\" height=\"315\" src=\"https://www.youtube.com/embed/5y4xBh3GBMU?list=PLdV_ijXJJ8Frb9ED0hLIs2rYBuCTAHIFX\" frameborder=\"0\" gesture=\"media\" allowfullscreen></iframe></html>");
        }
    }
}
