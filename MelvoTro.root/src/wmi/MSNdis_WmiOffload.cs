/*
 * Wraps MSNdis_WmiOffload instances from Root\WMI. GetInstances connects to the given computer,
 * optionally filters with a WQL condition, and wraps each result. Flags is a uint? read with an
 * as-cast. The other properties (Checksum, Header, IPsecV1, LsoV1, LsoV2) are passed through
 * untyped as WMI stores them.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_WmiOffload
    {
        public ManagementObject ManagementObject { get; set; }


        public object Checksum
        {
            get
            {
                // Untyped pass-through; callers must cast the value.
                return ManagementObject["Checksum"];
            }
            set
            {
                ManagementObject["Checksum"] = value;
            }
        }

        public uint? Flags
        {
            get
            {
                // The as-cast gives null for a missing value or one boxed as a type other than
                // uint.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }

        public object Header
        {
            get
            {
                // Raw value, unchanged, as with the other object-typed properties here.
                return ManagementObject["Header"];
            }
            set
            {
                ManagementObject["Header"] = value;
            }
        }

        public object IPsecV1
        {
            get
            {
                return ManagementObject["IPsecV1"];
            }
            set
            {
                ManagementObject["IPsecV1"] = value;
            }
        }

        public object LsoV1
        {
            get
            {
                return ManagementObject["LsoV1"];
            }
            set
            {
                ManagementObject["LsoV1"] = value;
            }
        }

        public object LsoV2
        {
            get
            {
                return ManagementObject["LsoV2"];
            }
            set
            {
                ManagementObject["LsoV2"] = value;
            }
        }

        /// <summary>
        /// Stores the reference only; a null argument makes every property throw on access.
        /// </summary>
        public MSNdis_WmiOffload(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_WmiOffload> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_WmiOffload>();
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connects before querying, so a connection failure throws before any result is read.
            sc.Connect();
            string QueryString = @"select * from MSNdis_WmiOffload";
            if (!string.IsNullOrEmpty(filter))
            {
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            // TimeSpan(0, connectTimeout, 0) counts minutes: 3 gives three minutes.
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                list.Add(new MSNdis_WmiOffload(m));
            }

            // The list is empty, not null, when nothing matches.
            return list;
        }
    }
}
