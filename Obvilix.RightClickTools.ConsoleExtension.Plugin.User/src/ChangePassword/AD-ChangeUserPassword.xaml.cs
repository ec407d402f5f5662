/*
 * Code-behind for the password-change window; the constructor only loads the XAML layout, whose
 * TopPassBox and BottomPassBox the view model reads directly.
 */
using System.Windows;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.ChangePassword
{
    /// <summary>
    /// Interaction logic for AD-ChangeUserPassword.xaml
    /// </summary>
    public partial class AD_ChangeUserPassword : Window
    {
        public AD_ChangeUserPassword()
        {
            InitializeComponent();
        }
    }
}
