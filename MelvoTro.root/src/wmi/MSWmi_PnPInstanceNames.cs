/*
 * Wraps instances of the WMI class MSWmi_PnPInstanceNames from Root\WMI. GetInstances returns one
 * wrapper per matching instance. The properties read or set the Active flag, a uint Count, the
 * InstanceName string and the InstanceNameList string array on the underlying object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class MSWmi_PnPInstanceNames
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public uint? Count
        {
            // Count is read from the object on its own, and nothing here checks it against the
            // length of InstanceNameList.
            get { return ManagementObject["Count"] as uint?; }
            set { ManagementObject["Count"] = value; }
        }
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public string [] InstanceNameList 
        {
            // Null unless the stored value is a string array.
            get { return ManagementObject["InstanceNameList"] as string []; }
            // Only the local object is changed, because Put is not called here.
            set { ManagementObject["InstanceNameList"] = value; }
        }
        public MSWmi_PnPInstanceNames(ManagementObject obj) { ManagementObject = obj; }
        public static IList<MSWmi_PnPInstanceNames> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSWmi_PnPInstanceNames> collection = new List<MSWmi_PnPInstanceNames>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from MSWmi_PnPInstanceNames";
            if (!string.IsNullOrEmpty(filter))
            {
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is in minutes, not seconds: a connectTimeout of 5 sets a five-minute
            // query timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new MSWmi_PnPInstanceNames(queryObj));
            }
            return collection;
        }
    }
}
