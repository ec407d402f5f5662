/*
 * Wraps instances of the INTEL_TX_POWER_CONTROL_OID WMI class from root\WMI and gives typed access
 * to its Active flag, instance name, network type and power level over one stored
 * ManagementObject. GetInstances queries the class on a chosen machine and wraps each result; the
 * accessors only read or change that object's local property values.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    public class INTEL_TX_POWER_CONTROL_OID
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get
            {
                // A null result means Active was unset or not a boolean, so callers must tell null
                // apart from false.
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
        
        public uint? networkType
        {
            get
            {
                return ManagementObject["networkType"] as uint?;
            }
            
            set
            {
                ManagementObject["networkType"] = value;
            }
        }
        
        public int? PowerLevel
        {
            get
            {
                // PowerLevel is read as a signed int?, unlike the uint? networkType, so a value
                // boxed as uint comes back as null.
                return ManagementObject["PowerLevel"] as int?;
            }
            
            set
            {
                ManagementObject["PowerLevel"] = value;
            }
        }
        
        public INTEL_TX_POWER_CONTROL_OID(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the INTEL_TX_POWER_CONTROL_OID WMI class.
        public static IList<INTEL_TX_POWER_CONTROL_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<INTEL_TX_POWER_CONTROL_OID> sublassInstances = new List<INTEL_TX_POWER_CONTROL_OID>();
            
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // The filter is appended after " where " without any change; passing null or an empty
            // string returns every instance.
            ObjectQuery q = new ObjectQuery("select * from INTEL_TX_POWER_CONTROL_OID" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The timeout is built from minutes, so connectTimeout 20 allows the query 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                sublassInstances.Add(new INTEL_TX_POWER_CONTROL_OID(wmiObj));
            }
            
            return sublassInstances;
        }
    }
}
