/*
 * Records one user's use of one computer: the primary-device flag, last use, logon count, total
 * logged-on time, resource ID and IP address.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SystemConsoleUser : IObvilixPluginResult
    {
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string ComputerName { get; set; }
        [DataMember]
        public bool PrimaryDevice { get; set; }
        /// <summary>
        /// Unlike most records here these values are not nullable, so an absent DateLastUsed
        /// becomes DateTime.MinValue and absent counts become 0.
        /// </summary>
        [DataMember]
        public DateTime DateLastUsed { get; set; }
        [DataMember]
        public uint NumberOfLogons { get; set; }
        [DataMember]
        public uint TotalTimeLoggedOn { get; set; }
        [DataMember]
        public string ResourceID { get; set; }
        [DataMember]
        public string IpAddress { get; set; }
    }
}
