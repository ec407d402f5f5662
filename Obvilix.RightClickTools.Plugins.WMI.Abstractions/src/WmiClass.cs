/*
 * Serializable ListClasses result naming a class by computer, namespace and name; WmiClassMethod
 * embeds it to place each method.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{

    [DataContract]
    public class WmiClass : IObvilixPluginResult
    {
        [DataMember]
        public string ComputerName { get; set; }
        [DataMember]
        public string Namespace { get; set; }
        [DataMember]
        public string ClassName { get; set; }

    }
}
