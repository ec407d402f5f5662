/*
 * Wraps ISR_Unexpected instances from Root\WMI, giving typed access to Flags and Vector on each
 * stored ManagementObject. GetInstances connects to the named machine, selects the matching
 * instances and returns a list with one wrapper per result.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class ISR_Unexpected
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
        public uint? Vector
        {
            get
            {
                // Null if Vector is missing or is not a boxed uint.
                return ManagementObject["Vector"] as uint?;
            }
            set
            {
                // Updates only the local object's value.
                ManagementObject["Vector"] = value;
            }
        }

        public ISR_Unexpected(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<ISR_Unexpected> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ISR_Unexpected> ISR_Unexpecteds = new List<ISR_Unexpected>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connecting throws if the machine or namespace cannot be reached, so no partial list
            // is returned.
            scope.Connect();
            string query = "select * from ISR_Unexpected";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // Minutes, not seconds: 20 means twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                ISR_Unexpecteds.Add(new ISR_Unexpected(itm));
            }
            return ISR_Unexpecteds;
        }
    }
}
