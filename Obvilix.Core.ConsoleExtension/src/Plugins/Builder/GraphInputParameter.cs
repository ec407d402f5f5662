/*
 * Holds a named, typed input parameter with an enabled flag and a text value, raising
 * PropertyChanged when Name, Enabled or Value is set. ToInputParameterBuilder turns it into an
 * InputParameterBuilder.
 */
using System;
using System.ComponentModel;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    [Obsolete("Removed in 4.0")]
    public class GraphInputParameter : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string _name;
        private bool _enabled;
        private string _value;

        public string Name
        {
            get => _name;
            // Notifies on every assignment, even when the new value equals the old one.
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                OnPropertyChanged("Enabled");
            }
        }

        public string Value
        {
            get => _value;
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }

        /// <summary>
        /// Setting Type raises no change notification, unlike the other properties.
        /// </summary>
        public Type Type { get; set; }


        /// <summary>
        /// Copies only Name and Type; Enabled and Value are not carried over.
        /// </summary>
        public InputParameterBuilder ToInputParameterBuilder()
        {
            return new InputParameterBuilder
            {
                Name = Name,
                Type = Type
            };
        }

        private void OnPropertyChanged(string property)
        {
            // The null-conditional call skips raising the event when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
