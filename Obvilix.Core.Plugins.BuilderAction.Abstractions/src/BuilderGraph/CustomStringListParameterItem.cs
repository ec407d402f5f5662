/*
 * One option of a string list parameter, pairing a shown label with its stored value; the list
 * provider's Copy duplicates items through Copy.
 */
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    [DataContract]
    public class CustomStringListParameterItem
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Value { get; set; }

        public CustomStringListParameterItem Copy()
        {
            return new CustomStringListParameterItem()
            {
                DisplayName = this.DisplayName,
                Value = this.Value
            };
        }
        public bool AreEqual(CustomStringListParameterItem obj)
        {
            // Strings compare by content; a null field matches only null.
            if (obj == null) return false;
            if (obj.DisplayName != DisplayName) return false;
            if (obj.Value != Value) return false;
            return true;
        }
    }
}
