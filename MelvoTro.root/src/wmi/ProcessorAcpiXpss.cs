/*
 * Wraps instances of the ProcessorAcpiXpss WMI class from root\WMI and exposes its Active flag,
 * count, instance name and state array over the stored ManagementObject. GetInstances connects to
 * a chosen machine, selects the class with an optional where clause and wraps each result; the
 * setters change only the local object.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    public class ProcessorAcpiXpss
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
        
        public uint? Count
        {
            get
            {
                // Count is a separate property; nothing here checks it against the length of
                // State.
                return ManagementObject["Count"] as uint?;
            }
            
            set
            {
                ManagementObject["Count"] = value;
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
        
        public object[] State
        {
            get
            {
                // State comes back as a plain object array with its elements untouched, or null
                // when the value is missing or not an object array.
                return ManagementObject["State"] as object[];
            }
            
            set
            {
                ManagementObject["State"] = value;
            }
        }
        
        public ProcessorAcpiXpss(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the ProcessorAcpiXpss WMI class.
        public static IList<ProcessorAcpiXpss> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<ProcessorAcpiXpss> sublassInstances = new List<ProcessorAcpiXpss>();
            
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // A non-empty filter is appended after " where " as written; null or empty selects all
            // instances.
            ObjectQuery q = new ObjectQuery("select * from ProcessorAcpiXpss" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The TimeSpan reads connectTimeout as minutes, so the default allows the query 20
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                sublassInstances.Add(new ProcessorAcpiXpss(wmiObj));
            }
            
            return sublassInstances;
        }
    }
}
