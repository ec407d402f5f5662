/*
 * Holds the bindable state of a view: Executing and Enabled flags, license bar text, a message and
 * a Browse command that is set from outside. Each setter stores the value and raises
 * PropertyChanged with the property's name on every assignment, with no equality check, so
 * bindings refresh even when the same value is set again.
 */
using System.ComponentModel;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun.NoInternet
{
    public class NoInternetViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Enabled starts true and Executing starts false. The two flags are independent, and
        /// nothing here keeps them consistent with each other.
        /// </summary>
        private bool _enabled = true;

        private bool _executing;
        public Command Browse { get; set; }

        public bool Executing
        {
            get { return _executing; }
            set
            {
                _executing = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Executing)));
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

        private string _licenseBarText;
        public string LicenseBarText
        {
            get { return _licenseBarText; }
            set
            {
                _licenseBarText = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LicenseBarText)));
            }
        }

        private string _message;

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Message)));
            }
        }
    }
}
