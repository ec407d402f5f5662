/*
 * Reports the outcome of changing one device's state: which device, whether a reboot is needed,
 * and the raw WMI return code as an unsigned number.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public sealed class DeviceStateChangeResult : IObvilixPluginResult
    {
        [DataMember]
        public string DeviceName { get; set; }

        [DataMember]
        public bool RebootNeeded { get; set; }

        [DataMember]
        public string DeviceID { get; set; }

        [DataMember]
        public uint WmiReturnCode { get; set; }
    }
}
