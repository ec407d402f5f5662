/*
 * Groups one update with two lists of device resource IDs; both lists start empty on construction,
 * so callers can add to them without a null check.
 */
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public class SoftwareUpdateWithDeviceData
    {
        public SMS_SoftwareUpdate Update { get; set; }
        public List<uint> DeviceResourceIdsWithUpdateInstalled { get; set; } = new List<uint>();
        public List<uint> DeviceResourceIdsMissingUpdate { get; set; } = new List<uint>();
    }
}
