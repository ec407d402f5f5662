/*
 * Wraps MSNdis_NetworkDirectAdapterCapabilities instances from Root\WMI. GetInstances connects to
 * the namespace on a given computer, runs a select query with an optional where clause, and
 * returns one wrapper per result. Most properties are uint? counts read with as-casts.
 * MissingCounterMask is a ulong?, and NdAdapterInfo is returned as an untyped object. Unlike most
 * classes here, there are no Active or InstanceName accessors. Each setter changes only the
 * wrapped ManagementObject in memory.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_NetworkDirectAdapterCapabilities
    {
        public ManagementObject ManagementObject { get; set; }


        public uint? MaxCqCount
        {
            get
            {
                // The as-cast to uint? returns null when the value is missing or boxed as another
                // type, so a null here does not tell those two cases apart.
                return ManagementObject["MaxCqCount"] as uint?;
            }
            set
            {
                ManagementObject["MaxCqCount"] = value;
            }
        }

        public uint? MaxInboundReadLimit
        {
            get
            {
                return ManagementObject["MaxInboundReadLimit"] as uint?;
            }
            set
            {
                ManagementObject["MaxInboundReadLimit"] = value;
            }
        }

        public uint? MaxMrCount
        {
            get
            {
                return ManagementObject["MaxMrCount"] as uint?;
            }
            set
            {
                ManagementObject["MaxMrCount"] = value;
            }
        }

        public uint? MaxMwCount
        {
            get
            {
                return ManagementObject["MaxMwCount"] as uint?;
            }
            set
            {
                ManagementObject["MaxMwCount"] = value;
            }
        }

        public uint? MaxOutboundReadLimit
        {
            get
            {
                return ManagementObject["MaxOutboundReadLimit"] as uint?;
            }
            set
            {
                ManagementObject["MaxOutboundReadLimit"] = value;
            }
        }

        public uint? MaxPdCount
        {
            get
            {
                return ManagementObject["MaxPdCount"] as uint?;
            }
            set
            {
                ManagementObject["MaxPdCount"] = value;
            }
        }

        public uint? MaxQpCount
        {
            get
            {
                return ManagementObject["MaxQpCount"] as uint?;
            }
            set
            {
                ManagementObject["MaxQpCount"] = value;
            }
        }

        public uint? MaxSrqCount
        {
            get
            {
                return ManagementObject["MaxSrqCount"] as uint?;
            }
            set
            {
                ManagementObject["MaxSrqCount"] = value;
            }
        }

        public ulong? MissingCounterMask
        {
            get
            {
                // Read as ulong?, so a value boxed as a smaller integer type comes back as null
                // rather than widened.
                return ManagementObject["MissingCounterMask"] as ulong?;
            }
            set
            {
                ManagementObject["MissingCounterMask"] = value;
            }
        }

        public object NdAdapterInfo
        {
            get
            {
                // Handed back as the raw WMI value without a cast; callers must decide its type.
                return ManagementObject["NdAdapterInfo"];
            }
            set
            {
                ManagementObject["NdAdapterInfo"] = value;
            }
        }

        /// <summary>
        /// Keeps the given object as is; a null argument makes every property access throw.
        /// </summary>
        public MSNdis_NetworkDirectAdapterCapabilities(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_NetworkDirectAdapterCapabilities> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_NetworkDirectAdapterCapabilities>();
            // "." in computerName gives \\.\Root\WMI, the local machine.
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            sc.Connect();
            string QueryString = @"select * from MSNdis_NetworkDirectAdapterCapabilities";
            if (!string.IsNullOrEmpty(filter))
            {
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            // The TimeSpan argument order is hours, minutes, seconds, so the default 20 means a
            // 20-minute timeout on the search.
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                list.Add(new MSNdis_NetworkDirectAdapterCapabilities(m));
            }

            return list;
        }
    }
}
