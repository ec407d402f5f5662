/*
 * Backs a page where the user enters a code, with a link that asks for the email to be sent again.
 * The page's only logic forwards the link's navigate request to the Resend command of the view
 * model in its DataContext. The view model holds the code, the email address, an Enabled flag and
 * response text, and raises PropertyChanged on every set so bindings refresh. Both commands are
 * settable properties that are never assigned here, so they must be supplied before the page is
 * used.
 */
using System.Management.Automation;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Windows.Input;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.ConfirmRegistration
{
    /// <summary>
    /// Interaction logic for ConfirmRegistrationPage.xaml
    /// </summary>
    public partial class ConfirmRegistrationPage : System.Windows.Controls.Page
    {
        public ConfirmRegistrationPage()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Ignores the link's Uri and runs Resend with a null parameter. DataContext must be a
        /// ConfirmRegistrationViewModel with Resend set, or the as-cast or the null command throws
        /// NullReferenceException.
        /// </summary>
        private void Resend_Email(object sender, RequestNavigateEventArgs e)
        {
            (this.DataContext as ConfirmRegistrationViewModel).Resend.Execute(null);
        }

    }

    public class ConfirmRegistrationViewModel : INotifyPropertyChanged
    {
        #region Members
        private string _code;
        private string _emailAddress;
        /// <summary>
        /// Starts true, while every other field starts null.
        /// </summary>
        private bool _enabled = true;
        private string _responseText;

        #endregion
        #region Properties

        public event PropertyChangedEventHandler PropertyChanged;

        public string Code
        {
            get { return _code; }
            // Each setter raises PropertyChanged on every assignment, with no equality check, so
            // even an unchanged value refreshes bindings.
            set
            {
                _code = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Code)));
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

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Enabled)));
            }
        }

        /// <summary>
        /// Neither command is created in this class; both start null.
        /// </summary>
        public Command Confirm { get; set; }
        public Command Resend { get; set; }

        public string ResponseText
        {
            get { return _responseText; }
            set
            {
                _responseText = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ResponseText)));
            }
        }

        #endregion

    }
}
