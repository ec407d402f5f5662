/*
 * Data contract naming a plugin and an action, with a list of parameter dictionaries that starts
 * empty rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.DataStructures
{
    [DataContract]
    public class ObvilixAction
    {
        [DataMember]
        public string Plugin { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<Dictionary<string, object>> Parameters { get; set; } = new List<Dictionary<string, object>>();
    }
}
