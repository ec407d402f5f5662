/*
 * Wraps instances of the WMI class MSParallel_DeviceBytesTransferred from Root\WMI behind typed
 * properties. These cover a set of signed 64-bit counters, two uint flag fields, a uint array, an
 * activity flag and an instance name. GetInstances connects to the chosen machine, runs select *
 * with an optional WQL condition and wraps each ManagementObject found. Each accessor indexes the
 * wrapped object by its property name, so reads and writes never touch fields of this class.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class MSParallel_DeviceBytesTransferred
    {
        /// <summary>
        /// Shared by every accessor below. The constructor sets it, and because it has a public
        /// setter it can be replaced later, which redirects all properties to the new object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public long? BoundedEcpReadCount
        {
            get
            {
                // The counters are typed long?. The as cast returns null unless the value is boxed
                // exactly as long, so a ulong or int from WMI reads as null rather than being
                // converted.
                return ManagementObject["BoundedEcpReadCount"] as long?;
            }
            set
            {
                ManagementObject["BoundedEcpReadCount"] = value;
            }
        }
        public long? BoundedEcpWriteCount
        {
            get
            {
                return ManagementObject["BoundedEcpWriteCount"] as long?;
            }
            set
            {
                ManagementObject["BoundedEcpWriteCount"] = value;
            }
        }
        public long? ByteReadCount
        {
            get
            {
                return ManagementObject["ByteReadCount"] as long?;
            }
            set
            {
                ManagementObject["ByteReadCount"] = value;
            }
        }
        public long? ChannelNibbleReadCount
        {
            get
            {
                return ManagementObject["ChannelNibbleReadCount"] as long?;
            }
            set
            {
                ManagementObject["ChannelNibbleReadCount"] = value;
            }
        }
        public uint? Flags1
        {
            get
            {
                // Flags1 and Flags2 are returned as raw uint values; no bits are decoded here.
                return ManagementObject["Flags1"] as uint?;
            }
            set
            {
                ManagementObject["Flags1"] = value;
            }
        }
        public uint? Flags2
        {
            get
            {
                return ManagementObject["Flags2"] as uint?;
            }
            set
            {
                ManagementObject["Flags2"] = value;
            }
        }
        public long? HwEcpReadCount
        {
            get
            {
                return ManagementObject["HwEcpReadCount"] as long?;
            }
            set
            {
                ManagementObject["HwEcpReadCount"] = value;
            }
        }
        public long? HwEcpWriteCount
        {
            get
            {
                return ManagementObject["HwEcpWriteCount"] as long?;
            }
            set
            {
                ManagementObject["HwEcpWriteCount"] = value;
            }
        }
        public long? HwEppReadCount
        {
            get
            {
                return ManagementObject["HwEppReadCount"] as long?;
            }
            set
            {
                ManagementObject["HwEppReadCount"] = value;
            }
        }
        public long? HwEppWriteCount
        {
            get
            {
                return ManagementObject["HwEppWriteCount"] as long?;
            }
            set
            {
                ManagementObject["HwEppWriteCount"] = value;
            }
        }
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public long? NibbleReadCount
        {
            get
            {
                return ManagementObject["NibbleReadCount"] as long?;
            }
            set
            {
                ManagementObject["NibbleReadCount"] = value;
            }
        }
        public uint?[] spare
        {
            get
            {
                // spare goes through ToNullableUIntArray in the cimv2 namespace, since a uint[]
                // cannot be read through an as cast to uint?[].
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["spare"]);
            }
            set
            {
                // Writes the uint?[] to the indexer without converting it back to uint[].
                ManagementObject["spare"] = value;
            }
        }
        public long? SppWriteCount
        {
            get
            {
                return ManagementObject["SppWriteCount"] as long?;
            }
            set
            {
                ManagementObject["SppWriteCount"] = value;
            }
        }
        public long? SwEcpReadCount
        {
            get
            {
                return ManagementObject["SwEcpReadCount"] as long?;
            }
            set
            {
                ManagementObject["SwEcpReadCount"] = value;
            }
        }
        public long? SwEcpWriteCount
        {
            get
            {
                return ManagementObject["SwEcpWriteCount"] as long?;
            }
            set
            {
                ManagementObject["SwEcpWriteCount"] = value;
            }
        }
        public long? SwEppReadCount
        {
            get
            {
                return ManagementObject["SwEppReadCount"] as long?;
            }
            set
            {
                ManagementObject["SwEppReadCount"] = value;
            }
        }
        public long? SwEppWriteCount
        {
            get
            {
                return ManagementObject["SwEppWriteCount"] as long?;
            }
            set
            {
                ManagementObject["SwEppWriteCount"] = value;
            }
        }
        public MSParallel_DeviceBytesTransferred(ManagementObject obj)
        {
            // There is no null check: a null obj is stored, and every later property access throws
            // NullReferenceException.
            ManagementObject = obj;
        }
        public static IList<MSParallel_DeviceBytesTransferred> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSParallel_DeviceBytesTransferred> result = new List<MSParallel_DeviceBytesTransferred>();
            // The scope string is built by plain concatenation and the name is not validated
            // first: computerName host1 gives \\host1\Root\WMI.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connecting explicitly before searching makes connection failures throw here.
            scope.Connect();

            string condition = "select * from MSParallel_DeviceBytesTransferred";
            // A null or empty filter leaves the query as select * with no where clause, which
            // returns all instances.
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout is in
            // minutes: the default 20 sets a 20-minute timeout on the search.
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each enumerated ManagementObject is wrapped as is, and the list keeps the order in
            // which the searcher yields them.
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new MSParallel_DeviceBytesTransferred(wmiObj));
            return result;
        }
    }
}
