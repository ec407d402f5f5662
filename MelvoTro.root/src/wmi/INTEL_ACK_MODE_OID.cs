/*
 * Wraps instances of the WMI class INTEL_ACK_MODE_OID from the Root\WMI namespace. GetInstances
 * runs one WQL query and wraps each returned ManagementObject, and each property then reads or
 * writes one named value on that wrapped object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class INTEL_ACK_MODE_OID
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? AckMode
        {
            // The as cast yields null when the value is null or is boxed as a type other than
            // uint.
            get { return ManagementObject["AckMode"] as uint?; }
            // This changes only the in-memory object; nothing here calls Put, so the new value
            // does not reach WMI.
            set { ManagementObject["AckMode"] = value; }
        }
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
        public INTEL_ACK_MODE_OID(ManagementObject obj) { ManagementObject = obj; }
        public static IList<INTEL_ACK_MODE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<INTEL_ACK_MODE_OID> collection = new List<INTEL_ACK_MODE_OID>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from INTEL_ACK_MODE_OID";
            if (!string.IsNullOrEmpty(filter))
            {
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan(hours, minutes, seconds) constructor makes connectTimeout a count of
            // minutes, so the default 20 gives a 20-minute query timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new INTEL_ACK_MODE_OID(queryObj));
            }
            return collection;
        }
    }
}
