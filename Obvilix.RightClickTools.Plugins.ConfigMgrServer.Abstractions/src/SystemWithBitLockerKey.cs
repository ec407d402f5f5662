/*
 * Plugin result naming one computer and its domain as plain strings; this type carries no key
 * material.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SystemWithBitLockerKey : IObvilixPluginResult
    {
        [DataMember]
        public string ComputerName { get; set; }
        [DataMember]
        public string Domain { get; set; }
    }
}
