using System;
using System.ComponentModel;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using EvviBex.Models;
using Obvilix.PInvoke;
using Obvilix.Windows.Input;

// ReSharper disable once CheckNamespace
namespace EvviBex.Node.AutoLogin
{
    public class AutoLoginViewModel : INotifyPropertyChanged
    {
        private readonly AutologinData _model = new AutologinData();

        public ICommand TestLogin { get; set; }

        public AutoLoginViewModel()
        {
            TestLogin = new Command(ExecuteTestLogin, true);
        }

        private string _message;
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
                OnPropertyChanged("Message");
            }
        }

        private bool _setAutoLogin;
        public bool SetAutoLogin
        {
            get
            {
                return _setAutoLogin;
            }
            set
            {
                _setAutoLogin = value;
                OnPropertyChanged("SetAutoLogin");
            }
        }

        private bool _limitLoginCount;
        public bool LimitLoginCount
        {
            get
            {
                return _limitLoginCount;
            }
            set
            {
                _limitLoginCount = value;
                OnPropertyChanged("LimitLoginCount");
            }
        }

        private int _numberOfLogins;
        public int NumberOfLogins
        {
            get
            {
                return _numberOfLogins;
            }
            set
            {
                _numberOfLogins = value;
                OnPropertyChanged("NumberOfLogins");
            }
        }

        private string _domain;
        public string Domain
        {
            get
            {
                return _domain;
            }
            set
            {
                _domain = value;
                OnPropertyChanged("Domain");
            }
        }

        private string _username;
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
                OnPropertyChanged("Username");
            }
        }

        private byte[] _encryptedPassword;
        public byte[] EncryptedPassword
        {
            get
            {
                return _encryptedPassword;
            }
            set
            {
                _encryptedPassword = value;
                OnPropertyChanged("EncryptedPassword");
            }
        }

        public void SetPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
                return;

            _model.SetPassword(password);
            EncryptedPassword = _model.EncryptedPassword;
        }

        public string GetPassword()
        {
            _model.EncryptedPassword = EncryptedPassword;
            if (EncryptedPassword != null && EncryptedPassword.Length > 0)
                return _model.GetPassword();

            return string.Empty;
        }

        private void ExecuteTestLogin()
        {
            var thread = new Thread(TestLoginBackground)
            {
                IsBackground = true
            };

            thread.Start();
        }

        private void TestLoginBackground()
        {
            try
            {
                var success = false;
                if (new[] { null, "", " ", ".", Environment.MachineName }.Contains(Domain))
                {
                    if (AdvApi32.LogonUser(Username, "", GetPassword(), AdvApi32.LogonSessionType.Network, AdvApi32.LogonProvider.Default) != IntPtr.Zero)
                    {
                        success = true;
                    }

                    if (success)
                    {
                        Message = "User credentials valid";
                    }
                    else
                    {
                        Message = "Error: User credentials invalid for any local account";
                    }
                }
                else
                {
                    using (var principalContext = new PrincipalContext(ContextType.Domain, Domain))
                    {
                        success = principalContext.ValidateCredentials(Username, GetPassword(), ContextOptions.Negotiate);
                    }
                    if (success)
                    {
                        Message = "User credentials valid";
                    }
                    else
                    {
                        Message = "Error: User credentials invalid";
                    }
                }
            }
            catch (Exception ex)
            {
                Message = ex.Message;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
