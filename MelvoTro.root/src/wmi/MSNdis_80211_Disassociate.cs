/*
 * Same wrapper pattern for MSNdis_80211_Disassociate. GetInstances queries Root\WMI on the given
 * computer, with "." meaning the local one, and wraps each result. The properties read and write
 * the wrapped object's values by name.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_80211_Disassociate
    {
        public ManagementObject ManagementObject { get; set; }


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

        public uint? UnusedParameter
        {
            get
            {
                // Null when the value is absent or not boxed as a uint.
                return ManagementObject["UnusedParameter"] as uint?;
            }
            set
            {
                // Assigning sets the value on the local ManagementObject only. It reaches WMI only
                // if Put is later called on that object.
                ManagementObject["UnusedParameter"] = value;
            }
        }

        public MSNdis_80211_Disassociate(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_80211_Disassociate> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_80211_Disassociate>();
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            sc.Connect();
            string QueryString = @"select * from MSNdis_80211_Disassociate";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim, so it must be a valid WQL condition:
                // "Active = TRUE" gives "select * from MSNdis_80211_Disassociate where Active =
                // TRUE".
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                list.Add(new MSNdis_80211_Disassociate(m));
            }

            return list;
        }
    }
}
