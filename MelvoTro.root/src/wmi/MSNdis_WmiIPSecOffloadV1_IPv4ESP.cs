/*
 * Wraps a single MSNdis_WmiIPSecOffloadV1_IPv4ESP object from Root\WMI. Unlike most wrappers here,
 * it has no Active or InstanceName. It exposes eight uint values, each read or written by property
 * name on the held ManagementObject. GetInstances queries the class and wraps every result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_WmiIPSecOffloadV1_IPv4ESP
    {
        /// <summary>
        /// All eight properties go through this object, so it must be non-null before any accessor
        /// runs.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Every getter in this class uses as Nullable&lt;uint&gt;, so a null or non-UInt32 value
        /// reads as null rather than throwing.
        /// </summary>
        public uint? Des
        {
            get { return ManagementObject["Des"] as Nullable<uint>; }
            set { ManagementObject["Des"] = value; }
        }

        public uint? NullEsp
        {
            get { return ManagementObject["NullEsp"] as Nullable<uint>; }
            set { ManagementObject["NullEsp"] = value; }
        }

        public uint? Receive
        {
            get { return ManagementObject["Receive"] as Nullable<uint>; }
            set { ManagementObject["Receive"] = value; }
        }

        /// <summary>
        /// The name matches the array-valued Reserved in MSNdis_GroupAffinity, but here it is read
        /// as a single uint.
        /// </summary>
        public uint? Reserved
        {
            get { return ManagementObject["Reserved"] as Nullable<uint>; }
            set { ManagementObject["Reserved"] = value; }
        }

        /// <summary>
        /// The setters store the nullable value unchanged, so assigning null clears the property on
        /// this local object.
        /// </summary>
        public uint? Send
        {
            get { return ManagementObject["Send"] as Nullable<uint>; }
            set { ManagementObject["Send"] = value; }
        }

        public uint? Transport
        {
            get { return ManagementObject["Transport"] as Nullable<uint>; }
            set { ManagementObject["Transport"] = value; }
        }

        public uint? TripleDes
        {
            get { return ManagementObject["TripleDes"] as Nullable<uint>; }
            set { ManagementObject["TripleDes"] = value; }
        }

        public uint? Tunnel
        {
            get { return ManagementObject["Tunnel"] as Nullable<uint>; }
            set { ManagementObject["Tunnel"] = value; }
        }

        public MSNdis_WmiIPSecOffloadV1_IPv4ESP(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_WmiIPSecOffloadV1_IPv4ESP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_WmiIPSecOffloadV1_IPv4ESP> results = new List<MSNdis_WmiIPSecOffloadV1_IPv4ESP>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws if the namespace on computerName cannot be opened, and no list is
            // returned in that case.
            scope.Connect();
            string queryString = "select * from MSNdis_WmiIPSecOffloadV1_IPv4ESP";
            if (!String.IsNullOrEmpty(filter)) { queryString += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) counts minutes. For example, 20 gives 20 minutes and
            // 75 gives 1 hour 15 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each returned object is wrapped in enumeration order. No matches give an empty list.
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new MSNdis_WmiIPSecOffloadV1_IPv4ESP(obj));
            }
            return results;
        }
    }
}
