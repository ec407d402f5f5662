/*
 * Wraps instances of the WMI class INTEL_HARDWARE_RADIO_SWITCH_OID in root\WMI, exposing Active,
 * HardwareRadioSwitchState and InstanceName as typed properties over the held ManagementObject.
 * GetInstances builds and runs the query and wraps each result. Setters change only the local
 * object, because this class never calls Put.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class INTEL_HARDWARE_RADIO_SWITCH_OID
    {
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<System.Boolean> Active
        {
            get
            {
                return ManagementObject["Active"] as System.Nullable<System.Boolean>;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public System.Nullable<uint> HardwareRadioSwitchState
        {
            get
            {
                // Returns null if the property is empty, or if WMI boxed it as a type other than
                // uint.
                return ManagementObject["HardwareRadioSwitchState"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["HardwareRadioSwitchState"] = value;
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
        public INTEL_HARDWARE_RADIO_SWITCH_OID(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<INTEL_HARDWARE_RADIO_SWITCH_OID> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
        {
            var result = new List<INTEL_HARDWARE_RADIO_SWITCH_OID>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            var format = @"select * from INTEL_HARDWARE_RADIO_SWITCH_OID";
            if (!string.IsNullOrEmpty(filter)){
                // The filter text goes in unchanged after where, so filter "Active = TRUE" yields
                // a query ending in "where Active = TRUE"; a null or empty filter selects every
                // instance.
                format += " where " + filter;
            }
            var query = new ObjectQuery(format);
        
            var searcher = new ManagementObjectSearcher(scope, query) { Options = { Timeout = TimeSpan.FromMinutes(connectTimeout)}};
            foreach (var mObj in searcher.Get())
            {
                // The cast needs each result to be a ManagementObject and throws
                // InvalidCastException otherwise.
                result.Add(new INTEL_HARDWARE_RADIO_SWITCH_OID((ManagementObject)mObj));
            }
            
            return result;
        }
    }
}
