using System.ComponentModel;
using System.Security;
using System.Windows;
using Obvilix.Core.Common.Reactive;
using Obvilix.Windows.Input;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun
{
    /// <summary>
    /// The first-run window: the wizard's current page and the Start Over button.
    /// </summary>
    public class FirstRunViewModel : ObservableObject
    {
        private IWizardNodeController _currentNode;
        private Command _startOver;
        private bool _startOverEnabled;
        private Visibility _startOverVisibility = Visibility.Hidden;

        public IWizardNodeController CurrentNode { get => _currentNode; set => SetProperty(ref _currentNode, value); }

        public Command StartOver { get => _startOver; set => SetProperty(ref _startOver, value); }

        public bool StartOverEnabled { get => _startOverEnabled; set => SetProperty(ref _startOverEnabled, value); }

        public Visibility StartOverVisibility { get => _startOverVisibility; set => SetProperty(ref _startOverVisibility, value); }
    }

    /// <summary>
    /// The first page of the licence wizard: sign in with the licensing account, or go on to register, connect to
    /// a management server or activate offline.
    /// </summary>
    public class FirstRunPageViewModel : ObservableObject
    {
        private bool _enabled;
        private string _message;
        private string _username;
        private SecureString _password;

        public bool Enabled { get => _enabled; set => SetProperty(ref _enabled, value); }

        public string Message { get => _message; set => SetProperty(ref _message, value); }

        public string Username { get => _username; set => SetProperty(ref _username, value); }

        public SecureString Password { get => _password; set => SetProperty(ref _password, value); }

        public Command Submit { get; set; }

        public Command Register { get; set; }

        public Command ConnectToRms { get; set; }

        public Command NoInternet { get; set; }
    }
}
