/*
 * Describes one installed device driver as a serializable plugin result. DriverDate is nullable,
 * so a missing date is kept apart from a real one.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class DeviceDriver : IObvilixPluginResult
    {
        [DataMember]
        public string DeviceName { get; set; }

        [DataMember]
        public string DeviceClass { get; set; }

        [DataMember]
        public DateTime? DriverDate { get; set; }

        [DataMember]
        public string DriverVersion { get; set; }

        [DataMember]
        public bool IsSigned { get; set; }

        [DataMember]
        public string DeviceID { get; set; }

        /// <summary>
        /// GetDescription in DeviceStateExtensions turns this value into readable text.
        /// </summary>
        [DataMember]
        public DeviceState DeviceState { get; set; }
    }
}
