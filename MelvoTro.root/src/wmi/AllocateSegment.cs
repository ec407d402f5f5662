/*
 * Wraps instances of the AllocateSegment class in the Root\WMI namespace as typed objects.
 * GetInstances connects to the namespace, builds a select query with an optional where clause, and
 * wraps each returned ManagementObject. Address, Size and Type then read and write named
 * properties on that one shared object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class AllocateSegment
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public AllocateSegment(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of AllocateSegment.
        public static IList<AllocateSegment> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // When the query matches nothing, the caller gets an empty list, not null.
            var resultsList = new List<AllocateSegment>();
            // The escaped literal yields \\<computerName>\Root\WMI, so the default "." gives
            // \\.\Root\WMI on the local machine.
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            var queryString = "select * from AllocateSegment";
            // A null or empty filter leaves the query unfiltered. Otherwise the text is appended
            // as written, so "Size > 0" gives select * from AllocateSegment where Size > 0.
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
            // minutes: the default 20 allows a 20-minute search.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new AllocateSegment(mgmtObject));
            }
            return resultsList;
        }
        
        // Address
        public UInt64? Address
        {
            get
            {
                // The as cast returns null both when the property is null and when it holds a
                // boxed type other than UInt64.
                return ManagementObject["Address"] as UInt64?;
            }

            set
            {
                ManagementObject["Address"] = value;
            }
        }
        
        // Size
        public UInt64? Size
        {
            get
            {
                return ManagementObject["Size"] as UInt64?;
            }

            set
            {
                ManagementObject["Size"] = value;
            }
        }
        
        // Type
        public UInt32? Type
        {
            get
            {
                return ManagementObject["Type"] as UInt32?;
            }

            set
            {
                ManagementObject["Type"] = value;
            }
        }
    }
}
