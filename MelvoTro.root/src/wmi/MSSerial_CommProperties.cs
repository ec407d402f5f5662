/*
 * Exposes serial-port communication properties from the WMI class MSSerial_CommProperties in
 * Root\WMI. GetInstances queries the matching instances on a machine and wraps each result. The
 * properties read values from the wrapped object by name, widen 16-bit fields to uint, and route
 * the byte array through a converter on another class. The searcher and the result collection sit
 * in using blocks, so they are disposed once every object has been wrapped.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSSerial_CommProperties
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active { get { return ManagementObject["Active"] as bool?; } set { ManagementObject["Active"] = value; } }

        public uint? dwCurrentRxQueue { get { return ManagementObject["dwCurrentRxQueue"] as uint?; } set { ManagementObject["dwCurrentRxQueue"] = value; } }

        public uint? dwCurrentTxQueue { get { return ManagementObject["dwCurrentTxQueue"] as uint?; } set { ManagementObject["dwCurrentTxQueue"] = value; } }

        public uint? dwMaxBaud { get { return ManagementObject["dwMaxBaud"] as uint?; } set { ManagementObject["dwMaxBaud"] = value; } }

        public uint? dwMaxRxQueue { get { return ManagementObject["dwMaxRxQueue"] as uint?; } set { ManagementObject["dwMaxRxQueue"] = value; } }

        public uint? dwMaxTxQueue { get { return ManagementObject["dwMaxTxQueue"] as uint?; } set { ManagementObject["dwMaxTxQueue"] = value; } }

        public uint? dwProvCapabilities { get { return ManagementObject["dwProvCapabilities"] as uint?; } set { ManagementObject["dwProvCapabilities"] = value; } }

        public uint? dwProvCharSize { get { return ManagementObject["dwProvCharSize"] as uint?; } set { ManagementObject["dwProvCharSize"] = value; } }

        public uint? dwProvSpec1 { get { return ManagementObject["dwProvSpec1"] as uint?; } set { ManagementObject["dwProvSpec1"] = value; } }

        public uint? dwProvSpec2 { get { return ManagementObject["dwProvSpec2"] as uint?; } set { ManagementObject["dwProvSpec2"] = value; } }

        public uint? dwProvSubType { get { return ManagementObject["dwProvSubType"] as uint?; } set { ManagementObject["dwProvSubType"] = value; } }

        public uint? dwReserved1 { get { return ManagementObject["dwReserved1"] as uint?; } set { ManagementObject["dwReserved1"] = value; } }

        public uint? dwServiceMask { get { return ManagementObject["dwServiceMask"] as uint?; } set { ManagementObject["dwServiceMask"] = value; } }

        public uint? dwSettableBaud { get { return ManagementObject["dwSettableBaud"] as uint?; } set { ManagementObject["dwSettableBaud"] = value; } }

        public uint? dwSettableParams { get { return ManagementObject["dwSettableParams"] as uint?; } set { ManagementObject["dwSettableParams"] = value; } }

        public string InstanceName { get { return ManagementObject["InstanceName"] as string; } set { ManagementObject["InstanceName"] = value; } }

        /// <summary>
        /// The raw value is passed to ToNullableByteArray on CIM_VolatileStorage in the cimv2
        /// namespace. The setter writes the byte?[] back as given, with no conversion in the other
        /// direction.
        /// </summary>
        public byte?[] wcProvChar { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["wcProvChar"]); } set { ManagementObject["wcProvChar"] = value; } }

        /// <summary>
        /// The stored value is read as ushort and then widened to uint, so a stored 1024 comes back
        /// as 1024. A missing or differently typed value gives null, because the as cast fails
        /// before the widening.
        /// </summary>
        public uint? wPacketLength { get { return (uint?)(ManagementObject["wPacketLength"] as ushort?); } set { ManagementObject["wPacketLength"] = value; } }

        public uint? wPacketVersion { get { return (uint?)(ManagementObject["wPacketVersion"] as ushort?); } set { ManagementObject["wPacketVersion"] = value; } }

        public uint? wSettableData { get { return (uint?)(ManagementObject["wSettableData"] as ushort?); } set { ManagementObject["wSettableData"] = value; } }

        public uint? wSettableStopParity { get { return (uint?)(ManagementObject["wSettableStopParity"] as ushort?); } set { ManagementObject["wSettableStopParity"] = value; } }

        public MSSerial_CommProperties(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<MSSerial_CommProperties> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSSerial_CommProperties> ret = new List<MSSerial_CommProperties>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from MSSerial_CommProperties";
            if (!string.IsNullOrEmpty(filter)) strQuery += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(strQuery);
            // The searcher is disposed when this block ends, after all results have been wrapped.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery))
            {
                // The timeout is set before Get so that it applies to this query. The value counts
                // minutes, so the default 20 gives a 20-minute limit.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The collection is disposed after the loop, while the wrapped objects stay in ret
                // and are returned.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        ret.Add(new MSSerial_CommProperties(obj));
                    }
                }
            }
            // With no matches the result is an empty list rather than null.
            return ret;
        }
    }
}
