/*
 * Backs a registration form. The page forwards UI events to the RegisterViewModel in its
 * DataContext: a confirmation link runs EnterCode, another link opens its Uri through
 * Process.Start, and the two password boxes copy their SecurePassword into Password and Password2.
 * The view model keeps the contact fields, both passwords and an endpoint-count bracket, and
 * raises PropertyChanged on each set. Its constructor fills EndpointOptions with every
 * EndpointNumbers value so a list can bind to it. CreateAccount and EnterCode are assigned from
 * outside, and the two passwords are stored separately without being compared here.
 */
using System;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Windows.Input;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Diagnostics;
using System.Security;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.Register
{
    /// <summary>
    /// Interaction logic for RegisterPage.xaml
    /// </summary>
    public partial class RegisterPage : System.Windows.Controls.Page
    {
        public RegisterPage()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Ignores the link's Uri and runs EnterCode with a null parameter. DataContext must be a
        /// RegisterViewModel with EnterCode set, or this throws NullReferenceException.
        /// </summary>
        private void Confirmation(object sender, RequestNavigateEventArgs e)
        {
            (this.DataContext as RegisterViewModel).EnterCode.Execute(null);
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the event handled keeps the hyperlink from also navigating the hosting frame
            // to the same Uri.
            e.Handled = true;
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            RegisterViewModel viewModel = DataContext as RegisterViewModel;
            System.Windows.Controls.PasswordBox passwordBox = sender as System.Windows.Controls.PasswordBox;
            // Runs on every change, so Password follows the box's current content. PasswordBox
            // exposes no bindable password, which is why this is done in code-behind; DataContext
            // must be a RegisterViewModel and the sender a PasswordBox, or a null reference is
            // thrown.
            viewModel.Password = passwordBox.SecurePassword;
        }

        private void PasswordBox2_PasswordChanged(object sender, RoutedEventArgs e)
        {
            RegisterViewModel viewModel = DataContext as RegisterViewModel;
            System.Windows.Controls.PasswordBox passwordBox = sender as System.Windows.Controls.PasswordBox;
            // Password2 is filled the same way but from the second box.
            viewModel.Password2 = passwordBox.SecurePassword;
        }
    }

    public class RegisterViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region Members
        private string _message;
        private string _firstName;
        private string _lastName;
        private string _emailAddress;
        private string _phoneNumber;
        private string _company;
        private SecureString _password;
        private SecureString _password2;

        /// <summary>
        /// Until a selection is made this holds OneThousandOrLess, the enum's zero value.
        /// </summary>
        private EndpointNumbers _endpointSelection;

        /// <summary>
        /// The Display names give each member a readable range label. The members run from the
        /// smallest bracket to the largest, and that order is the order of EndpointOptions.
        /// </summary>
        public enum EndpointNumbers
        {
            [Display(Name = "1,000 or Less")]
            OneThousandOrLess,
            [Display(Name = "1,001 - 5,000")]
            OneThousandOneToFiveThousand,
            [Display(Name = "5,001 - 10,000")]
            FiveThousandOneToTenThousand,
            [Display(Name = "10,001 - 50,000")]
            TenThousandOneToFiftyThousand,
            [Display(Name = "Over 50,000")]
            OverFiftyThousand
        }

        /// <summary>
        /// Filled once by the constructor and not changed afterwards in this class. Because it is
        /// an ObservableCollection, any later Add or Remove would notify bound lists.
        /// </summary>
        public ObservableCollection<EndpointNumbers> EndpointOptions { get; set; } = new ObservableCollection<EndpointNumbers>();

        #endregion

        #region Properties

        public Command CreateAccount { get; set; }

        public Command EnterCode { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Message)));
            }
        }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FirstName)));
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LastName)));
            }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                _emailAddress = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EmailAddress)));
            }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                _phoneNumber = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PhoneNumber)));
            }
        }

        public string Company
        {
            get { return _company; }
            set
            {
                _company = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Company)));
            }
        }

        /// <summary>
        /// Keeps the SecureString reference it is given; no copy is made here.
        /// </summary>
        public SecureString Password
        {
            get { return _password; }
            set
            {
                _password = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Password)));
            }
        }

        public SecureString Password2
        {
            get { return _password2; }
            set
            {
                _password2 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Password2)));
            }
        }
        
        public EndpointNumbers EndpointSelection
        {
            get { return _endpointSelection; }
            set
            {
                _endpointSelection = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EndpointSelection)));
            }
        }

        /// <summary>
        /// Starts true, like the Enabled flags of the other form view models.
        /// </summary>
        private bool _enabled= true;

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Enabled)));
            }
        }


        #endregion
        /// <summary>
        /// Enum.GetValues returns the members sorted by underlying value, 0 through 4. The five
        /// options are therefore added in declaration order, with "1,000 or Less" first and "Over
        /// 50,000" last.
        /// </summary>
        public RegisterViewModel()
        {
            foreach ( var item in Enum.GetValues(typeof(EndpointNumbers)))
            {
                EndpointOptions.Add((EndpointNumbers)item);
            }
        }
    }
}
