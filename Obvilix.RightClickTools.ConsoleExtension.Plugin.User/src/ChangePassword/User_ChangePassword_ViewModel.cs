/*
 * Drives the password-change window. UserChangePassword stores the target account and client
 * factory, then, on the UI dispatcher, creates the window, wires the ChangePassword command and
 * binds itself as the data context. When the command runs, changePassword checks that both
 * password boxes match, turns off Enabled, and starts a background thread. That thread sends one
 * ResetPassword request with the password and the three checkbox flags. Each returned envelope is
 * reported in a message box, and the finally block sets Enabled back to true after the request
 * returns or throws.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.ChangePassword
{
    class User_ChangePassword_ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Created in UserChangePassword and read by changePassword, so the command can only work
        /// after UserChangePassword has run.
        /// </summary>
        AD_ChangeUserPassword window;
        Thread newThread;
        IObvilixClientFactory _clientFactory;
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The parameter list holds a single account, keyed by SamAccountName and Domain, with the
        /// first box's password and the unlock, must-change and never-expires flags; each envelope
        /// in the reply is reported on its own.
        /// </summary>
        public async void changePasswordBackgroundThread(string userName, string domain, string password1, string password2, bool unlock, bool mustChange, bool disablePasswordNeverExpires)
        {
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>()
            {
                new Dictionary<string, object>()
                {
                    ["SamAccountName"] = userName,
                    ["Domain"] = domain,
                    ["Password"] = password1,
                    ["MustChange"] = mustChange,
                    ["DisablePasswordNeverExpires"] = disablePasswordNeverExpires,
                    ["Unlock"] = unlock
                }
            };
            var client = _clientFactory.CreateClient();

            try
            {
                var result = await client.RunAction("ActiveDirectory", "ResetPassword", parameters);
                foreach (var envelope in result)
                {
                    if (envelope.Result.IsSuccessful)
                    {
                        MessageBox.Show("Successfully changed the password", "Successful", MessageBoxButton.OK);
                    }
                    else
                    {
                        MessageBox.Show("Failed: " + envelope.Result.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // Runs after success, failure or exception, and turns the form back on after
                // changePassword turned it off before starting this thread.
                Enabled = true;
            }
        }

        public void changePassword()
        {
            // The two boxes are compared before anything is sent. On a mismatch the method returns
            // while Enabled is still true, so the user can type the passwords again.
            if (window.TopPassBox.Password != window.BottomPassBox.Password)
            {
                MessageBox.Show("Passwords don't match", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Set to false before the thread starts; only the finally block in
            // changePasswordBackgroundThread sets it back.
            Enabled = false;

            // The box contents are copied into locals, which the lambda captures. The account name
            // and checkbox properties, by contrast, are read when the new thread runs.
            string password1 = window.TopPassBox.Password;
            string password2 = window.BottomPassBox.Password;
            newThread = new Thread(() => changePasswordBackgroundThread(UserName, Domain, password1, password2, UnlockAccount, ChangePasswordNextLogon, DisablePasswordNeverExpires));
            // IsBackground lets the process exit without waiting for this thread.
            newThread.IsBackground = true;
            newThread.Start();
        }

        public void UserChangePassword(string userName, string domain, IObvilixClientFactory clientFactory)
        {
            UserName = userName;
            Domain = domain;
            _clientFactory = clientFactory;

            // Window creation and command setup go through the application dispatcher so they run
            // on the UI thread. Invoke blocks until the window has been shown.
            Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                window = new AD_ChangeUserPassword();

                // ChangePassword raises no change notification, so it must be assigned before
                // DataContext is set, or the binding will not see it.
                ChangePassword = new Command(changePassword, true);

                window.DataContext = this;
                window.Show();
            }));
        }

        public Command ChangePassword { get; set; }
        public bool ChangePasswordNextLogon { get; set; }
        public bool DisablePasswordNeverExpires { get; set; }
        public bool UnlockAccount { get; set; }
        public string UserName { get; set; }
        public string Domain { get; set; }

        private bool _enabled = true;
        /// <summary>
        /// Enabled is the only property that notifies the view, which is what lets the background
        /// method's finally block turn the form back on.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; OnPropertyChanged("Enabled"); }
        }
    }
}
