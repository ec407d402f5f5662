/*
 * Supplies an optional time span set by the user, valid only once set; GetValue returns null when
 * unset.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph {
    [DataContract]
    public class CustomTimeSpanParameterValueProvider : InputValueProviderBase {
        [DataMember]
        public TimeSpan? DefaultValue { get; set; }

        private TimeSpan? _value;

        [DataMember]
        public TimeSpan? Value {
            get {
                return _value;
            }
            set {
                _value = value;
                OnPropertyChanged("Value");
                // Validity flips between null and non-null Value, so IsValid is announced with
                // every change.
                OnPropertyChanged("IsValid");
            }
        }

        [IgnoreDataMember]
        public override bool IsValid {
            get {
                return (Value != null);
            }
        }

        public override object GetValue(IChainedOutputParameters outputParameters) {
            return Value;
        }

        public override IInputValueProvider Copy() {
            return new CustomTimeSpanParameterValueProvider() {
                DefaultValue = DefaultValue,
                Name = Name,
                Value = Value
            };
        }

        public override bool AreEqual(IInputValueProvider obj) {
            CustomTimeSpanParameterValueProvider o = obj as CustomTimeSpanParameterValueProvider;

            if (o == null) return false;

            if (obj.Name != Name) return false;

            // Lifted comparison: two unset values are equal. DefaultValue is ignored.
            return Value == o.Value;
        }
    }
}
