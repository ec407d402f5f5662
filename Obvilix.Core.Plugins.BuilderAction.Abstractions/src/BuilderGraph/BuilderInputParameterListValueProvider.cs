/*
 * Provides a list-valued input whose entries each carry their own value provider. GetValue
 * resolves every entry against the same output chain and returns name/value pairs in collection
 * order. Copy deep-copies entries and their providers, and AreEqual compares entries by position.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    [DataContract]
    public class BuilderInputParameterListValueProvider : InputValueProviderBase
    {
        [DataMember]
        public ObservableCollection<InputParameterBuilder> Values { get; set; } = new ObservableCollection<InputParameterBuilder>();

        [IgnoreDataMember]
        public override bool IsValid { get => true; }

        public override object GetValue(IChainedOutputParameters outputParameters)
        {
            List<KeyValuePair<string, object>> returnValue = new List<KeyValuePair<string, object>>();
            foreach (InputParameterBuilder value in Values)
            {
                // Each entry needs a non-null ValueProvider; mapped entries may throw if their
                // source is missing from the chain. A list rather than a dictionary is returned,
                // so entries sharing a name give duplicate pairs.
                returnValue.Add(new KeyValuePair<string, object>(value.Name, value.ValueProvider.GetValue(outputParameters)));
            }
            return returnValue;
        }

        public override IInputValueProvider Copy()
        {
            var returnValue = new BuilderInputParameterListValueProvider()
            {
                Name = Name
            };
            foreach ( var value in Values )
            {
                // The provider is copied too, so editing the copy's entries leaves this instance
                // unchanged.
                returnValue.Values.Add(new InputParameterBuilder()
                {
                    Name = value.Name,
                    Type = value.Type,
                    ValueProvider = value.ValueProvider.Copy()
                });
            }

            return returnValue;
        }

        public override bool AreEqual(IInputValueProvider obj) {
            BuilderInputParameterListValueProvider o = obj as BuilderInputParameterListValueProvider;

            if (o == null) return false;

            if (obj.Name != Name) return false;

            // When either list is null they match only if both are null.
            if (Values == null || o.Values == null) return Values == o.Values;

            if (Values.Count != o.Values.Count) return false;

            for (int i = 0; i < Values.Count; i++) {
                // Only providers are compared, not entry Name or Type; a null provider on this
                // side gives null from ?., which is not true, so the lists differ.
                if (Values[i].ValueProvider?.AreEqual(o.Values[i].ValueProvider) != true) return false;
            }

            return true;
        }
    }
}
