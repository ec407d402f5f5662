/*
 * Wraps instances of the WMI class MSiSCSIInitiator_PersistentDevices in root\WMI, exposing
 * DevicePath over the held ManagementObject. GetInstances queries the given machine and wraps
 * every result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSiSCSIInitiator_PersistentDevices
    {
        public ManagementObject ManagementObject {get; set;}
        public string DevicePath
        {
            get
            {
                // Null when DevicePath is empty or not stored as a string; the setter only alters
                // the local object, since Put is never called.
                return ManagementObject["DevicePath"] as string;
            }
            set
            {
                ManagementObject["DevicePath"] = value;
            }
        }
        public MSiSCSIInitiator_PersistentDevices(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<MSiSCSIInitiator_PersistentDevices> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
        {
            var result = new List<MSiSCSIInitiator_PersistentDevices>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            var format = @"select * from MSiSCSIInitiator_PersistentDevices";
            if (!string.IsNullOrEmpty(filter)){
                // A non-empty filter is appended unchanged after " where ".
                format += " where " + filter;
            }
            var query = new ObjectQuery(format);
        
            // The searcher's timeout is built with TimeSpan.FromMinutes, so connectTimeout 20
            // gives a 20-minute limit.
            var searcher = new ManagementObjectSearcher(scope, query) { Options = { Timeout = TimeSpan.FromMinutes(connectTimeout)}};
            foreach (var mObj in searcher.Get())
            {
                result.Add(new MSiSCSIInitiator_PersistentDevices((ManagementObject)mObj));
            }
            
            return result;
        }
    }
}
