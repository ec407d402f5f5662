/*
 * Holds the restart-on-idle choices that the page binds to and the controller reads and writes.
 * Each setter stores its value and raises PropertyChanged with the property's name, even when the
 * value is unchanged, so bound controls refresh. The three flags are independent booleans. The
 * constructor starts with no restart selected and a 30 minute timeout.
 */
using System.ComponentModel;

namespace EvviBex.Node.RestartOnIdle
{
    /// <summary>
    /// ViewModel for the <seealso cref="RestartOnIdlePage"/>
    /// </summary>
    public class RestartOnIdleViewModel : INotifyPropertyChanged
    {
        #region [INPC]

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion [INPC]

        #region [ INPC Properties ]

        private bool _restartAllUsersOnIdle;
        private bool _restartAutologinUserOnIdle;
        private bool _doNotRestartOnIdle;
        /// <summary>
        /// Holds the timeout in minutes; the controller multiplies it by 60 before writing it to
        /// the registry and before comparing it.
        /// </summary>
        private uint _timeout;

        public bool RestartAllUsersOnIdle
        {
            get { return _restartAllUsersOnIdle; }
            set
            {
                _restartAllUsersOnIdle = value;
                OnPropertyChanged(nameof(RestartAllUsersOnIdle));
            }
        }

        public bool RestartAutologinUserOnIdle
        {
            get { return _restartAutologinUserOnIdle; }
            set
            {
                _restartAutologinUserOnIdle = value;
                OnPropertyChanged(nameof(RestartAutologinUserOnIdle));
            }
        }

        public bool DoNotRestartOnIdle
        {
            get { return _doNotRestartOnIdle; }
            set
            {
                _doNotRestartOnIdle = value;
                OnPropertyChanged(nameof(DoNotRestartOnIdle));
            }
        }

        public uint Timeout
        {
            get { return _timeout; }
            set
            {
                _timeout = value;
                OnPropertyChanged(nameof(Timeout));
            }
        }
        #endregion [ INPC Properties ]

        public RestartOnIdleViewModel()
        {
            // Setting values through the properties raises PropertyChanged, but nothing is
            // subscribed yet during construction.
            DoNotRestartOnIdle = true;
            Timeout = 30;
        }

        private void OnPropertyChanged(string property)
        {
            // The null-conditional call skips raising the event when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
