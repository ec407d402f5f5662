/*
 * Wraps SysCallEnter instances from Root\WMI and exposes Flags and SysCallAddress as nullable
 * uints on each stored ManagementObject. GetInstances connects to the machine, selects the
 * instances that match an optional filter and returns one wrapper per result.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class SysCallEnter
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
        public uint? SysCallAddress
        {
            get
            {
                // Null when the value is missing or is boxed as a type other than uint.
                return ManagementObject["SysCallAddress"] as uint?;
            }
            set
            {
                // Sets the value on the local object only.
                ManagementObject["SysCallAddress"] = value;
            }
        }

        public SysCallEnter(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<SysCallEnter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SysCallEnter> SysCallEnters = new List<SysCallEnter>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string query = "select * from SysCallEnter";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The timeout is counted in minutes, e.g. 20 by default.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                SysCallEnters.Add(new SysCallEnter(itm));
            }
            // Empty when the query returns nothing.
            return SysCallEnters;
        }
    }
}
