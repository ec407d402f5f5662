/*
 * Base for input value providers. Subclasses supply validity, copying, equality and value lookup.
 * This class keeps the serialized Name and raises property change notifications for listeners.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;
namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph {
    [DataContract]
    public abstract class InputValueProviderBase : IInputValueProvider, System.ComponentModel.INotifyPropertyChanged, IObvilixPluginResult {

        public abstract bool IsValid { get; }

        private string _name;

        [DataMember]
        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Copies this instance to a new instance.
        /// </summary>
        public abstract IInputValueProvider Copy();

        /// <summary>
        /// Subclasses compare by their own type and Name, returning false for any other provider
        /// type.
        /// </summary>
        public abstract bool AreEqual(IInputValueProvider obj);

        public abstract object GetValue(IChainedOutputParameters outputParameters);

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string property) {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(property));
        }
    }
}
