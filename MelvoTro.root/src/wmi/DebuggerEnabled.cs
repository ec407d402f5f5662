/*
 * Lists DebuggerEnabled instances from Root\WMI on a local or remote machine and exposes each
 * one's Flags value as a nullable uint. GetInstances builds the scope and the query, and the
 * constructor just stores each returned object for Flags to read from and write to.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class DebuggerEnabled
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

        public DebuggerEnabled(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<DebuggerEnabled> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<DebuggerEnabled> DebuggerEnableds = new List<DebuggerEnabled>();
            // With the default computerName "." the path is \\.\Root\WMI, the local machine; a
            // name such as HOSTA gives \\HOSTA\Root\WMI.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string query = "select * from DebuggerEnabled";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                DebuggerEnableds.Add(new DebuggerEnabled(itm));
            }
            return DebuggerEnableds;
        }
    }
}
