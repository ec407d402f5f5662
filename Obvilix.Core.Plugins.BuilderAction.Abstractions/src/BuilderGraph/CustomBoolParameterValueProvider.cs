/*
 * Supplies a boolean set by the user, ignoring the output chain; it is always valid.
 */
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    [DataContract]
    public class CustomBoolParameterValueProvider : InputValueProviderBase
    {
        /// <summary>
        /// DefaultValue is stored and copied but read by none of GetValue, IsValid or AreEqual.
        /// </summary>
        [DataMember]
        public bool DefaultValue
        {
            get;
            set;
        }

        private bool _value;

        [DataMember]
        public bool Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
                // IsValid is constant, yet it is announced so listeners refresh alongside Value.
                OnPropertyChanged("IsValid");
            }
        }

        [IgnoreDataMember]
        public override bool IsValid { get => true; }

        public override object GetValue(IChainedOutputParameters outputParameters)
        {
            return Value;
        }

        public override IInputValueProvider Copy()
        {
            return new CustomBoolParameterValueProvider()
            {
                DefaultValue = DefaultValue,
                Name = Name,
                Value = Value
            };
        }

        public override bool AreEqual(IInputValueProvider obj) {
            CustomBoolParameterValueProvider o = obj as CustomBoolParameterValueProvider;

            if (o == null) return false;

            if (obj.Name != Name) return false;

            // Only Name and Value decide, so providers differing in DefaultValue still match.
            return Value == o.Value;
        }
    }
}
