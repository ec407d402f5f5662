/*
 * Serializable ListInstances result naming one instance by computer, namespace, class and
 * InstancePath, with InstanceData holding string-keyed values. WmiInstanceMethod embeds it, and
 * its fields match the arguments of the instance-method actions.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{
    [DataContract]
    public class WmiInstance : IObvilixPluginResult
    {
        [DataMember]
        public string ComputerName { get; set; }
        [DataMember]
        public string Namespace { get; set; }
        [DataMember]
        public string ClassName { get; set; }
        [DataMember]
        public string InstancePath { get; set; }
        [DataMember]
        public Dictionary<string, object> InstanceData { get; set; }
    }
}
