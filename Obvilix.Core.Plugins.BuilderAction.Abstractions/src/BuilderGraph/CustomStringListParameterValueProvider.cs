/*
 * Supplies the string chosen from a list of labelled options: Values holds the options and Value
 * the selection, which is valid once non-null. GetValue returns only the selection, never its
 * label, and ignores the output chain.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    [DataContract]
    public class CustomStringListParameterValueProvider : InputValueProviderBase
    {
        [DataMember]
        public string DisplayName { get; private set; } = "List";

        private string _value;
        
        [DataMember]
        public string Value
        {
            get { return _value; }
            set {
                _value = value;
                OnPropertyChanged("Value");
                OnPropertyChanged("IsValid");
            }
        }

        private List<CustomStringListParameterItem> _values = new List<CustomStringListParameterItem>();

        [DataMember]
        public List<CustomStringListParameterItem> Values
        {
            get { return _values; }
            set { _values = value; OnPropertyChanged("Values"); }
        }

        [IgnoreDataMember]
        public override bool IsValid { get => Value != null; }

        public override object GetValue(IChainedOutputParameters outputParameters)
        {
            return Value;
        }

        public override IInputValueProvider Copy()
        {
            CustomStringListParameterValueProvider returnValue = new CustomStringListParameterValueProvider()
            {
                Name = Name,
                Value = Value
            };
            // A null option list stays null in the copy; otherwise each item is copied, so the two
            // lists share no items.
            if( Values != null )
            {
                returnValue.Values = new List<CustomStringListParameterItem>();
                foreach (CustomStringListParameterItem item in Values)
                {
                    returnValue.Values.Add(item.Copy());
                }
            }

            return returnValue;
        }

        public override bool AreEqual(IInputValueProvider obj) {
            CustomStringListParameterValueProvider o = obj as CustomStringListParameterValueProvider;
            if (o == null) return false;
            if (obj.Name != Name) return false;
            // Two null selections match. The options list is not compared, so providers with
            // different options but the same selection are equal.
            if(Value == null || o.Value == null ) return Value == o.Value;
            if (Value != o.Value) return false;

            return true;
        }
    }
}
