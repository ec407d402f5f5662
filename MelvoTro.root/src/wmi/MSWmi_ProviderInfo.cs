/*
 * Wraps instances of the WMI class MSWmi_ProviderInfo in Root\WMI, exposing the Active flag and
 * six string values. GetInstances connects to the namespace, runs a select over the class
 * (narrowed by an optional WQL condition) and wraps each result. Every property is a thin read or
 * write of one named value on the wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    
    public class MSWmi_ProviderInfo
    {
        /// <summary>
        /// The constructor sets this from a query result. The public setter lets callers swap in
        /// another object, after which every property reads from that one.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public string Description
        {
            // Each string getter returns null both when the value is null and when it is not a
            // string.
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public string FriendlyName
        {
            get { return ManagementObject["FriendlyName"] as string; }
            set { ManagementObject["FriendlyName"] = value; }
        }
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public string Location
        {
            get { return ManagementObject["Location"] as string; }
            set { ManagementObject["Location"] = value; }
        }
        public string Manufacturer
        {
            get { return ManagementObject["Manufacturer"] as string; }
            set { ManagementObject["Manufacturer"] = value; }
        }
        public string Service
        {
            get { return ManagementObject["Service"] as string; }
            // Writes to the in-memory object only, because Put is not called here.
            set { ManagementObject["Service"] = value; }
        }
        public MSWmi_ProviderInfo(ManagementObject obj) { ManagementObject = obj; }
        public static IList<MSWmi_ProviderInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSWmi_ProviderInfo> collection = new List<MSWmi_ProviderInfo>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from MSWmi_ProviderInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, the filter "Service = 'disk'" yields "select * from
                // MSWmi_ProviderInfo where Service = 'disk'".
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new MSWmi_ProviderInfo(queryObj));
            }
            return collection;
        }
    }
}
