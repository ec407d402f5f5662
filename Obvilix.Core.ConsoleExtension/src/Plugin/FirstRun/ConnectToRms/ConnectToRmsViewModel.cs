/*
 * Holds the state for connecting to a server: its name, its port, a derived https address, two
 * flags, response text and two commands supplied from outside. Every setter raises PropertyChanged
 * for its own property. Changing the name or the port also raises it for ServerUri, so a binding
 * on the address recomputes.
 */
using System.ComponentModel;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.ConnectToRms
{
    public class ConnectToRmsViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private string _serverName;
        /// <summary>
        /// The port defaults to the string "444", so ServerUri carries a port before the user types
        /// one.
        /// </summary>
        private string _serverPort = "444";
        private bool _enabled = true;
        private string _responseText;
        /// <summary>
        /// Starts false, unlike Enabled, which starts true.
        /// </summary>
        private bool _saveCloseEnabled;

        public Command TestConnection { get; set; }
        public Command Save { get; set; }
        public string ServerUri
        {
            get
            {
                return  $"https://{ServerName}:{ServerPort}";
            }
        }

        public string ServerName
        {
            get { return _serverName; }
            set
            {
                _serverName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ServerName)));
                // ServerUri has no setter, so this second notification is the only way its
                // bindings learn that it changed.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ServerUri)));
            }
        }

        public string ServerPort
        {
            get { return _serverPort; }
            set
            {
                _serverPort = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ServerPort)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ServerUri)));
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

        public bool SaveCloseEnabled
        {
            get { return _saveCloseEnabled; }
            set
            {
                _saveCloseEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SaveCloseEnabled)));
            }
        }

        public string ResponseText
        {
            get { return _responseText; }
            set
            {
                _responseText = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ResponseText)));
            }
        }
    }
}
