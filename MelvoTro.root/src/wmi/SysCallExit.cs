/*
 * Wraps SysCallExit instances from Root\WMI, exposing Flags and SysCallNtStatus as nullable uints
 * over the stored ManagementObject. GetInstances connects, queries with an optional where clause
 * and wraps every returned object in order.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class SysCallExit
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? Flags
        {
            get
            {
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public uint? SysCallNtStatus
        {
            get
            {
                // The as cast gives null for a missing value or any boxed type other than uint.
                return ManagementObject["SysCallNtStatus"] as uint?;
            }
            set
            {
                // Writes only to the wrapped object in memory.
                ManagementObject["SysCallNtStatus"] = value;
            }
        }

        public SysCallExit(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<SysCallExit> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SysCallExit> SysCallExits = new List<SysCallExit>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect runs first, so an unreachable target throws here.
            scope.Connect();
            string query = "select * from SysCallExit";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // With the default 20 this means a twenty-minute timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                SysCallExits.Add(new SysCallExit(itm));
            }
            // The list is empty, not null, if nothing matched.
            return SysCallExits;
        }
    }
}
