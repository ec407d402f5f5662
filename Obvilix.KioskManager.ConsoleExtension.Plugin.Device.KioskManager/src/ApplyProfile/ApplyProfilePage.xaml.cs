/*
 * WPF page code-behind that builds its XAML-defined content when it is constructed.
 */
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.ApplyProfile
{
    /// <summary>
    /// Interaction logic for ApplyProfilePage.xaml
    /// </summary>
    public partial class ApplyProfilePage : Page
    {
        #region STATE_CONTROL

        public ApplyProfilePage()
        {
            // This loads the page's XAML and assigns its named elements, so any constructor code
            // that uses them must come after this call.
            InitializeComponent();
        }

        #endregion
    }
}
