/*
 * Wraps one MSNdis_80211_BSSIList object from the Root\WMI namespace behind typed properties.
 * GetInstances connects to a computer, runs a WQL query and wraps each returned object. The
 * properties then read and write that shared ManagementObject by property name.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_80211_BSSIList
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active 
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public string InstanceName 
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public object[] Ndis80211BSSIList 
        {
            // The as cast yields null when the stored value is null or is not an object array.
            get { return ManagementObject["Ndis80211BSSIList"] as object[]; }
            set { ManagementObject["Ndis80211BSSIList"] = value; }
        }
        public uint? NumberOfItems 
        {
            get { return ManagementObject["NumberOfItems"] as uint?; }
            set { ManagementObject["NumberOfItems"] = value; }
        }
        public MSNdis_80211_BSSIList(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns an empty list when nothing matches.
        /// </summary>
        public static IList<MSNdis_80211_BSSIList> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_80211_BSSIList>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var queryText = $@"select * from MSNdis_80211_BSSIList";
            if(!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as a WQL where clause, e.g. "Active = TRUE".
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            var searcher = new ManagementObjectSearcher(scope, q);
            // The TimeSpan arguments are hours, minutes and seconds, so the default 20 sets a
            // 20-minute searcher timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(var obj in searcher.Get())
            {
                retList.Add(new MSNdis_80211_BSSIList((ManagementObject)obj));
            }
            return retList;
        }
    }
}
