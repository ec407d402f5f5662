/*
 * Carries the device ID of a device found by GetDevicesWithBitlockerKeys, which returns these in
 * bulk and also passes them to its callback.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    public class MeIdDeviceWithBitLocker
    {
        [DataMember]
        public string AADDeviceID { get; set; }
    }
}
