/*
 * Wraps instances of the MSiSCSI_DiscoveryConfig WMI class from root\WMI and gives typed access to
 * its discovery switches, initiator and instance names, and the iSNS server value over the stored
 * ManagementObject. GetInstances connects to the chosen machine and selects the class with an
 * optional where clause. Unlike the sibling wrappers, it disposes the searcher and the result
 * collection in using blocks once every result has been wrapped.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    public class MSiSCSI_DiscoveryConfig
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
        
        public bool? AutomaticiSNSDiscovery
        {
            get
            {
                // Like each boolean accessor here, this returns null for a missing or non-boolean
                // value, so null differs from false.
                return ManagementObject["AutomaticiSNSDiscovery"] as bool?;
            }
            
            set
            {
                ManagementObject["AutomaticiSNSDiscovery"] = value;
            }
        }
        
        public string InitiatorName
        {
            get
            {
                return ManagementObject["InitiatorName"] as string;
            }
            
            set
            {
                ManagementObject["InitiatorName"] = value;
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
        
        public object iSNSServer
        {
            get
            {
                // The iSNS server value is returned as the raw object, with no cast, so the caller
                // must handle whatever runtime type WMI stored.
                return ManagementObject["iSNSServer"];
            }
            
            set
            {
                ManagementObject["iSNSServer"] = value;
            }
        }
        
        public bool? PerformiSNSDiscovery
        {
            get
            {
                return ManagementObject["PerformiSNSDiscovery"] as bool?;
            }
            
            set
            {
                ManagementObject["PerformiSNSDiscovery"] = value;
            }
        }
        
        public bool? PerformSLPDiscovery
        {
            get
            {
                return ManagementObject["PerformSLPDiscovery"] as bool?;
            }
            
            set
            {
                ManagementObject["PerformSLPDiscovery"] = value;
            }
        }
        
        public MSiSCSI_DiscoveryConfig(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the MSiSCSI_DiscoveryConfig WMI class.
        public static IList<MSiSCSI_DiscoveryConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSiSCSI_DiscoveryConfig> sublassInstances = new List<MSiSCSI_DiscoveryConfig>();
            
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // An empty or null filter gives an unfiltered query; otherwise the filter is appended
            // after " where " verbatim.
            ObjectQuery q = new ObjectQuery("select * from MSiSCSI_DiscoveryConfig" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            
            // The searcher is disposed when this block exits, after the loop below has wrapped all
            // results.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q))
            {
                // connectTimeout is read as minutes: the default gives a 20-minute timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                
                // The result collection is disposed as soon as enumeration ends; the list already
                // holds the wrappers that are returned afterwards.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject wmiObj in results)
                    {
                        sublassInstances.Add(new MSiSCSI_DiscoveryConfig(wmiObj));
                    }
                }
            }
            
            return sublassInstances;
        }
    }
}
