/*
 * Serializable plugin result that pairs an integer Index with a string-keyed map of parameter
 * values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    [DataContract]
    public class HubInputParameter : IObvilixPluginResult
    {
        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public Dictionary<string, object> Parameters { get; set; }
    }
}
