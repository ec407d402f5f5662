/*
 * Models one device row for deployment views: a name, a resource ID and a ComplianceState. Name
 * and State raise PropertyChanged on every set, even for an unchanged value, so bound UI
 * refreshes.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Node.Deployments
{
    using System.ComponentModel;

    public class Device : INotifyPropertyChanged
    {
        private string _name;
        private ComplianceState _state;

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        /// <summary>
        /// ResourceId raises no change event, so bindings do not see changes made after they read
        /// it.
        /// </summary>
        public uint ResourceId { get; set; }

        public ComplianceState State
        {
            get => _state;
            set
            {
                _state = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(State)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
