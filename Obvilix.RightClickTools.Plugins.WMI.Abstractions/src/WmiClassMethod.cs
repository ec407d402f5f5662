/*
 * ListClassMethods result pairing a method name with its WmiClass and a flag telling whether the
 * method requires input parameters.
 */
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{
    [DataContract]
    public class WmiClassMethod
    {
        [DataMember]
        public WmiClass WmiClass { get; set; }
        [DataMember]
        public string Method { get; set; }
        [DataMember]
        public bool InputParametersRequired { get; set; }

    }
}
