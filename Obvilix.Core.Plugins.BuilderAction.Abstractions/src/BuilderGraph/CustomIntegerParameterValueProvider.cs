/*
 * Supplies an integer set by the user, with optional inclusive bounds. Changing Value, Min or Max
 * announces IsValid so bound checks refresh. GetValue returns the boxed integer whether or not it
 * is in range.
 */
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    [DataContract]
    public class CustomIntegerParameterValueProvider : InputValueProviderBase
    {

        private int? _max;

        private int? _min;

        private int _value;

        /// <summary>
        /// DefaultValue is copied but plays no part in validity or equality.
        /// </summary>
        [DataMember]
        public int DefaultValue
        {
            get; set;
        }

        [DataMember]
        public int? Max
        {
            get { return _max; }
            set
            {
                _max = value;
                OnPropertyChanged("Max");
                OnPropertyChanged("IsValid");
            }
        }

        [DataMember]
        public int? Min
        {
            get { return _min; }
            set
            {
                _min = value;
                OnPropertyChanged("Min");
                OnPropertyChanged("IsValid");
            }
        }

        [DataMember]
        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
                OnPropertyChanged("IsValid");
            }
        }

        [IgnoreDataMember]
        public override bool IsValid
        {
            get
            {
                // Each bound that is set must hold: with Min 1 and Max 10, Value 0 fails and 10
                // passes. If Min is above Max, say 5 and 3, no value is valid.
                bool returnValue = true;
                if(Max != null)
                {
                    returnValue &= (Value <= Max.Value);
                }
                if(Min != null)
                {
                    returnValue &= (Value >= Min.Value);
                }
                return returnValue;
            }
        }

        public override object GetValue(IChainedOutputParameters outputParameters)
        {
            return Value;
        }

        public override IInputValueProvider Copy()
        {
            // Bounds are assigned before Value on a new instance that has no listeners yet, so the
            // notifications do nothing.
            return new CustomIntegerParameterValueProvider()
            {
                DefaultValue = DefaultValue,
                Max = Max,
                Min = Min,
                Name = Name,
                Value = Value
            };
        }

        public override bool AreEqual(IInputValueProvider obj) {
            CustomIntegerParameterValueProvider o = obj as CustomIntegerParameterValueProvider;

            if (o == null) return false;

            if (obj.Name != Name) return false;

            // Bounds and DefaultValue are ignored; only Name and Value decide.
            return Value == o.Value;
        }
    }
}
