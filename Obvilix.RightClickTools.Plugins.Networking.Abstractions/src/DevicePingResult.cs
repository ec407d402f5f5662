/*
 * Holds one ping reply as a serializable plugin result, with the reply status given as an IPStatus
 * value.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.Networking.Abstractions
{
    [DataContract]
    public class DevicePingResult : IObvilixPluginResult
    {
        /// <summary>
        /// DisplayName labels this property "HostName" wherever display names are read.
        /// </summary>
        [DataMember]
        [DisplayName("HostName")]
        public string ReplyFromHostName { get; set; }

        [DataMember]
        public string ReplyFrom { get; set; }

        [DataMember]
        public IPStatus Status { get; set; }

        /// <summary>
        /// Nullable, like TTL, so a result can leave either value unset.
        /// </summary>
        [DataMember]
        public int? Bytes { get; set; }

        [DataMember]
        public long Time { get; set; }

        [DataMember]
        public int? TTL { get; set; }
    }
}
