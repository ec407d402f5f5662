/*
 * ListInstanceMethods result pairing a method name with the WmiInstance it belongs to, plus
 * whether the method requires input parameters.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{
    [DataContract]
    public class WmiInstanceMethod : IObvilixPluginResult
    {
        [DataMember]
        public WmiInstance WmiInstance { get; set; }
        [DataMember]
        public string Method { get; set; }
        [DataMember]
        public bool InputParametersRequired { get; set; }

    }
}
