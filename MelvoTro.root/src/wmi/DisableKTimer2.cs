/*
 * Fetches DisableKTimer2 instances from Root\WMI and exposes five of their values through typed
 * nullable properties. GetInstances connects, queries, optionally narrows the result with a where
 * clause and wraps each result. Every typed property then goes straight to the stored
 * ManagementObject by name, so that object must be set before any of them is used.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class DisableKTimer2
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? DisableCallback
        {
            get
            {
                // Null if the value is missing or is not boxed as a uint.
                return ManagementObject["DisableCallback"] as uint?;
            }
            set
            {
                ManagementObject["DisableCallback"] = value;
            }
        }
        public uint? DisableContext
        {
            get
            {
                return ManagementObject["DisableContext"] as uint?;
            }
            set
            {
                ManagementObject["DisableContext"] = value;
            }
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
        public uint? Timer
        {
            get
            {
                return ManagementObject["Timer"] as uint?;
            }
            set
            {
                ManagementObject["Timer"] = value;
            }
        }
        public byte? TimerFlags
        {
            get
            {
                // Unlike the other typed properties here, this one casts to byte?, so a value
                // boxed as any wider integer type reads as null.
                return ManagementObject["TimerFlags"] as byte?;
            }
            set
            {
                ManagementObject["TimerFlags"] = value;
            }
        }

        public DisableKTimer2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<DisableKTimer2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<DisableKTimer2> DisableKTimer2s = new List<DisableKTimer2>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connecting first means an unreachable machine or namespace throws here, before any
            // searcher exists.
            scope.Connect();
            string query = "select * from DisableKTimer2";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The value is in minutes: a connectTimeout of 5 gives a five-minute timeout on the
            // query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                DisableKTimer2s.Add(new DisableKTimer2(itm));
            }
            // A query that matches nothing yields an empty list, not null.
            return DisableKTimer2s;
        }
    }
}
