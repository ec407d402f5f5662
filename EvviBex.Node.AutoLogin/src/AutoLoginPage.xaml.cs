using System.Windows;
using System.Windows.Controls;

// ReSharper disable once CheckNamespace
namespace EvviBex.Node.AutoLogin
{
    /// <summary>
    /// Interaction logic for AutoLoginPage.xaml
    /// </summary>
    public partial class AutoLoginPage : Page
    {
        private AutoLoginViewModel _context;
        public AutoLoginViewModel Context
        {
            get { return _context; }
            set
            {
                _context = value;
                DataContext = _context;
            }
        }

        public AutoLoginPage()
        {
            InitializeComponent();
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            Context.SetPassword(passwordBox.Password);
        }

        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
        }
    }
}
