/*
 * Wraps instances of the WMI class MS_SM_HbaApiVersion in root\WMI, exposing Description,
 * HbaApiVersion and WmiHbaApiVersion over the held ManagementObject. GetInstances connects to the
 * given machine, runs the query and wraps every result into a list. It disposes the searcher and
 * its collection before returning.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MS_SM_HbaApiVersion
    {
        public ManagementObject ManagementObject {get; set;}
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        public System.Nullable<uint> HbaApiVersion
        {
            get
            {
                // Null here means either no value or a value boxed as a type other than uint; the
                // two cases are not told apart.
                return ManagementObject["HbaApiVersion"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["HbaApiVersion"] = value;
            }
        }
        public System.Nullable<uint> WmiHbaApiVersion
        {
            get
            {
                return ManagementObject["WmiHbaApiVersion"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["WmiHbaApiVersion"] = value;
            }
        }
        public MS_SM_HbaApiVersion(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<MS_SM_HbaApiVersion> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
        {
            var result = new List<MS_SM_HbaApiVersion>();
            // "." as computerName targets the local machine; a failed Connect throws before any
            // query is built.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            var format = @"select * from MS_SM_HbaApiVersion";
            if (!string.IsNullOrEmpty(filter)){
                format += " where " + filter;
            }
            var query = new ObjectQuery(format);
        
            // The using blocks dispose the searcher and the result collection after the loop; the
            // wrappers already in the list keep their own object references.
            using (var searcher = new ManagementObjectSearcher(scope, query) { Options = { Timeout = TimeSpan.FromMinutes(connectTimeout)}})
            using (var collection = searcher.Get())
            {
                foreach (var mObj in collection)
                {
                    result.Add(new MS_SM_HbaApiVersion((ManagementObject)mObj));
                }
            }
            
            return result;
        }
    }
}
