/*
 * Wraps instances of the WMI class MSNdis_80211_Configuration from the Root\WMI namespace.
 * GetInstances connects to that namespace on the named computer, runs a select query with an
 * optional where clause, and wraps each returned ManagementObject. The properties then read and
 * write that object's values by property name. Writes change only the held object, and this class
 * never sends them back to WMI.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_80211_Configuration
    {
        public ManagementObject ManagementObject { get; set; }


        public bool? Active
        {
            get
            {
                // The as-cast yields null both when the value is missing and when WMI holds it as
                // a type other than bool.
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

        public object Ndis80211Config
        {
            get
            {
                // Returned untyped, exactly as WMI stores it, so callers must cast it themselves.
                return ManagementObject["Ndis80211Config"];
            }
            set
            {
                ManagementObject["Ndis80211Config"] = value;
            }
        }

        public MSNdis_80211_Configuration(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_80211_Configuration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_80211_Configuration>();
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            sc.Connect();
            string QueryString = @"select * from MSNdis_80211_Configuration";
            if (!string.IsNullOrEmpty(filter))
            {
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
            // minutes: the default 20 gives a 20-minute query timeout.
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                list.Add(new MSNdis_80211_Configuration(m));
            }

            return list;
        }
    }
}
