/*
 * Describes one user session on a computer: its owner, session ID, client and server names, window
 * station, connection state, traffic counters and timestamps. Every timestamp is nullable, so any
 * of them can be absent.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class SessionInformation : IObvilixPluginResult
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public int SessionId { get; set; }

        [DataMember]
        public string Client { get; set; }

        [DataMember]
        public string Server { get; set; }

        [DataMember]
        public SessionState ConnectionState { get; set; }

        /// <summary>
        /// The traffic counters are 32-bit signed ints, so each holds at most 2,147,483,647.
        /// </summary>
        [DataMember]
        public int IncomingBytes { get; set; }

        [DataMember]
        public int OutgoingBytes { get; set; }

        [DataMember]
        public int IncomingFrames { get; set; }

        [DataMember]
        public DateTime? LogonTime { get; set; }

        [DataMember]
        public DateTime? LastInputTime { get; set; }

        [DataMember]
        public DateTime? DisconnectTime { get; set; }

        [DataMember]
        public DateTime? CurrentTime { get; set; }

        [DataMember]
        public DateTime? ConnectTime { get; set; }

        [DataMember]
        public string WinStationName { get; set; }

        /// <summary>
        /// Declaration order does not set the wire order, because DataContractSerializer writes
        /// members without an Order value alphabetically.
        /// </summary>
        [DataMember]
        public int OutgoingFrames { get; set; }

        [DataMember]
        public int IncomingCompressedBytes { get; set; }

        [DataMember]
        public int OutgoingCompressedBytes { get; set; }
    }
}
