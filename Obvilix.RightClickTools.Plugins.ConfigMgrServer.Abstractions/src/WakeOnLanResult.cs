/*
 * Holds one computer's name with its MAC, IP, subnet and port as a plugin result. All values
 * except Port are strings stored unparsed, and Port defaults to 0.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class WakeOnLanResult : IObvilixPluginResult
    {
        [DataMember]
        public string ComputerName { get; set; }
        [DataMember]
        public string MAC { get; set; }
        [DataMember]
        public string IP { get; set; }
        [DataMember]
        public string Subnet { get; set; }
        [DataMember]
        public int Port { get; set; }
    }
}
