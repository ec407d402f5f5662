/*
 * Wraps ISR instances read from Root\WMI, exposing Flags, InitialTime, Reserved, ReturnValue,
 * Routine and Vector over the stored ManagementObject. GetInstances connects to the machine,
 * selects all instances or only those matching a filter, and builds one wrapper per result in the
 * order the searcher returns them.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class ISR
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
        public object InitialTime
        {
            get
            {
                // Returned untyped, exactly as the indexer gives it, so the caller has to cast or
                // convert it.
                return ManagementObject["InitialTime"];
            }
            set
            {
                // Any object is stored unchanged; no type is enforced on write.
                ManagementObject["InitialTime"] = value;
            }
        }
        public byte? Reserved
        {
            get
            {
                // Cast to byte?, so this reads as null when the value is absent or boxed as
                // another type.
                return ManagementObject["Reserved"] as byte?;
            }
            set
            {
                ManagementObject["Reserved"] = value;
            }
        }
        public byte? ReturnValue
        {
            get
            {
                // Same byte? rule as Reserved: a value boxed as a wider integer reads as null.
                return ManagementObject["ReturnValue"] as byte?;
            }
            set
            {
                ManagementObject["ReturnValue"] = value;
            }
        }
        public uint? Routine
        {
            get
            {
                return ManagementObject["Routine"] as uint?;
            }
            set
            {
                ManagementObject["Routine"] = value;
            }
        }
        public uint? Vector
        {
            get
            {
                return ManagementObject["Vector"] as uint?;
            }
            set
            {
                ManagementObject["Vector"] = value;
            }
        }

        public ISR(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<ISR> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ISR> ISRs = new List<ISR>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect must come before the search so that the searcher below runs on an open
            // scope.
            scope.Connect();
            string query = "select * from ISR";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The timeout is in minutes, 20 by default; it is set on the searcher's options, so
            // the Connect call above does not use it.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                ISRs.Add(new ISR(itm));
            }
            // The list is new on each call and belongs to the caller; it is empty when nothing
            // matched.
            return ISRs;
        }
    }
}
