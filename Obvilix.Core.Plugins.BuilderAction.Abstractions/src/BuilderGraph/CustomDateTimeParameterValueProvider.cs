/*
 * Supplies an optional date and time set by the user, valid only once a value is set. GetValue
 * returns the boxed nullable, which is null when unset.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph {
    [DataContract]
    public class CustomDateTimeParameterValueProvider : InputValueProviderBase {
        [DataMember]
        public DateTime? DefaultValue {
            get;
            set;
        }

        private DateTime? _value;
        [DataMember]
        public DateTime? Value {
            get { return _value; }
            set {
                _value = value;
                OnPropertyChanged("Value");
                // Announcing IsValid here matters because validity flips between null and non-null
                // Value.
                OnPropertyChanged("IsValid");
            }
        }

        [IgnoreDataMember]
        public override bool IsValid => Value != null;

        public override object GetValue(IChainedOutputParameters outputParameters) => Value;

        public override IInputValueProvider Copy() {
            return new CustomDateTimeParameterValueProvider() {
                DefaultValue = DefaultValue,
                Name = Name,
                Value = Value
            };
        }

        public override bool AreEqual(IInputValueProvider obj) {
            CustomDateTimeParameterValueProvider o = obj as CustomDateTimeParameterValueProvider;

            if (o == null)
                return false;

            if (obj.Name != Name)
                return false;

            // Lifted comparison: two nulls are equal, null and a date are not. DateTime equality
            // compares ticks only, so the same ticks with different Kind still match.
            if (Value != o.Value)
                return false;

            return true;
        }
    }
}
