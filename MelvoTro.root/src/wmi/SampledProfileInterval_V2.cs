/*
 * Wraps SampledProfileInterval_V2 instances from Root\WMI, exposing Flags, NewInterval,
 * OldInterval and Source as nullable uints on the stored ManagementObject. GetInstances connects
 * to the machine, selects all instances or those passing a filter, and returns a new list holding
 * one wrapper per result.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class SampledProfileInterval_V2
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
        public uint? NewInterval
        {
            get
            {
                // Read on its own; nothing here compares it with OldInterval.
                return ManagementObject["NewInterval"] as uint?;
            }
            set
            {
                ManagementObject["NewInterval"] = value;
            }
        }
        public uint? OldInterval
        {
            get
            {
                // Null when the value is missing or boxed as another type.
                return ManagementObject["OldInterval"] as uint?;
            }
            set
            {
                ManagementObject["OldInterval"] = value;
            }
        }
        public uint? Source
        {
            get
            {
                return ManagementObject["Source"] as uint?;
            }
            set
            {
                // Writes only to the local object's property.
                ManagementObject["Source"] = value;
            }
        }

        public SampledProfileInterval_V2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<SampledProfileInterval_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SampledProfileInterval_V2> SampledProfileInterval_V2s = new List<SampledProfileInterval_V2>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect runs before the searcher is built, so the query always uses an open scope.
            scope.Connect();
            string query = "select * from SampledProfileInterval_V2";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The timeout is given in minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                SampledProfileInterval_V2s.Add(new SampledProfileInterval_V2(itm));
            }
            // New on each call and empty when nothing matched.
            return SampledProfileInterval_V2s;
        }
    }
}
