/*
 * Wraps MSNdis_80211_TransmitPowerLevel objects from the Root\WMI namespace, exposing Active,
 * InstanceName and the transmit power level. GetInstances opens a scope on the target machine,
 * queries the class and adds the optional filter as a where clause, then creates one wrapper per
 * result. The properties share that single ManagementObject, indexing it by property name.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_80211_TransmitPowerLevel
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

        public uint? Ndis80211TransmitPowerLevel
        {
            get
            {
                // Null means either that the property has no value or that its boxed type is not
                // uint.
                return ManagementObject["Ndis80211TransmitPowerLevel"] as uint?;
            }
            set
            {
                ManagementObject["Ndis80211TransmitPowerLevel"] = value;
            }
        }

        public MSNdis_80211_TransmitPowerLevel(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_80211_TransmitPowerLevel> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSNdis_80211_TransmitPowerLevel>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from MSNdis_80211_TransmitPowerLevel";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text goes into the WQL unchanged after " where ". It must therefore
                // be a valid condition on this class's properties, or the query fails when it is
                // run.
                query += " where " + filter;
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout is counted in minutes, so connectTimeout = 1 gives a one-minute limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var objectCollection = searcher.Get();
            foreach (ManagementObject obj in objectCollection)
            {
                instances.Add(new MSNdis_80211_TransmitPowerLevel(obj));
            }

            return instances;
        }

    }
}
