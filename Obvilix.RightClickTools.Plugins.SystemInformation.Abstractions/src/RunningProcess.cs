/*
 * Describes one running process: PID, name, executable path, owner, memory and command line. PID
 * is nullable, so it may be absent, and Memory is text rather than a number.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class RunningProcess : IObvilixPluginResult
    {
        [DataMember]
        public uint? PID { get; set; }

        [DataMember]
        public string ProcessName { get; set; }

        [DataMember]
        public string ExecutablePath { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Memory { get; set; }

        [DataMember]
        public string CommandLine { get; set; }
    };
}
