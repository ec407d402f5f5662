/*
 * Wraps instances of the MSiSCSIInitiator_iSNSServerClass WMI class from root\WMI, exposing its
 * server address and its Refresh method over the stored ManagementObject. GetInstances selects the
 * class on a chosen machine and wraps each result, and Refresh then runs on one of those wrapped
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    public class MSiSCSIInitiator_iSNSServerClass
    {
        public ManagementObject ManagementObject { get; set; }
        public string iSNSServerAddress
        {
            get
            {
                // Returns null when the address is unset or not a string.
                return ManagementObject["iSNSServerAddress"] as string;
            }
            
            set
            {
                ManagementObject["iSNSServerAddress"] = value;
            }
        }
        
        public MSiSCSIInitiator_iSNSServerClass(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the MSiSCSIInitiator_iSNSServerClass WMI class.
        public static IList<MSiSCSIInitiator_iSNSServerClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSiSCSIInitiator_iSNSServerClass> sublassInstances = new List<MSiSCSIInitiator_iSNSServerClass>();
            
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // The filter text becomes the WQL where clause unchanged; leave it empty to list every
            // instance.
            ObjectQuery q = new ObjectQuery("select * from MSiSCSIInitiator_iSNSServerClass" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                sublassInstances.Add(new MSiSCSIInitiator_iSNSServerClass(wmiObj));
            }
            
            return sublassInstances;
        }
        
        /// <summary>
        /// Refresh takes no inputs, yet its in-parameter object is still fetched and passed. The
        /// numeric ReturnValue output is returned, or null when it is missing or not a uint.
        /// </summary>
        public uint? Refresh()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Refresh");
            
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Refresh", inParams, null);
            
            return outParams["ReturnValue"] as uint?;
        }
    }
}
