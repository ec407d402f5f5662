/*
 * Serializable ListNamespaces result giving one namespace and its computer; Namespace fits the
 * other actions' nameSpace argument.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{
    [DataContract]
    public class WmiNamespace : IObvilixPluginResult
    {
        [DataMember]
        public string Namespace { get; set; }
        [DataMember]
        public string ComputerName { get; set; }
    }
}
