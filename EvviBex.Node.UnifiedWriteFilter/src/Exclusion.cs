/*
 * Holds one exclusion entry, a type plus a path. Each setter raises PropertyChanged with that
 * property's name so bound views refresh, even when the new value equals the old one.
 */
using EvviBex.Models;
using System.ComponentModel;

namespace EvviBex.Node.UnifiedWriteFilter
{
    public class Exclusion : INotifyPropertyChanged
    {
        private ExclusionType _type;
        private string _path;
        public ExclusionType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Type)));
            }
        }

        public string Path
        {
            get { return _path; }
            set
            {
                _path = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Path)));
            }
        }



        /// <summary>
        /// Stays null until something subscribes; the setters use a null-conditional invoke so
        /// assignments before binding do not throw.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
