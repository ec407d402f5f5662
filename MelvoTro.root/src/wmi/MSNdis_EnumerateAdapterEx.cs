/*
 * Wraps MSNdis_EnumerateAdapterEx objects from the Root\WMI namespace. GetInstances queries a
 * computer and wraps each match. The properties map one-to-one onto fields of the stored
 * ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_EnumerateAdapterEx
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active 
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public object EnumerateAdapter 
        {
            // The value is returned as a plain object with no conversion, so callers cast it
            // themselves.
            get { return ManagementObject["EnumerateAdapter"]; }
            set { ManagementObject["EnumerateAdapter"] = value; }
        }
        public string InstanceName 
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public MSNdis_EnumerateAdapterEx(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// An empty list means the query ran but matched nothing; connection or query errors
        /// surface as exceptions rather than as an empty list.
        /// </summary>
        public static IList<MSNdis_EnumerateAdapterEx> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_EnumerateAdapterEx>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var queryText = $@"select * from MSNdis_EnumerateAdapterEx";
            if(!string.IsNullOrEmpty(filter))
            {
                // The filter is appended unchanged, so the caller supplies complete WQL condition
                // syntax.
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            var searcher = new ManagementObjectSearcher(scope, q);
            // The default is 20, read as minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(var obj in searcher.Get())
            {
                retList.Add(new MSNdis_EnumerateAdapterEx((ManagementObject)obj));
            }
            return retList;
        }
    }
}
