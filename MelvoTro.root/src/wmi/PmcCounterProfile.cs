/*
 * Wraps PmcCounterProfile instances from Root\WMI, exposing Flags, InstructionPointer,
 * ProfileSource, Reserved and ThreadId as nullable uints over the stored ManagementObject.
 * GetInstances connects to the chosen machine, runs a select with an optional where clause and
 * builds one wrapper for each returned object.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class PmcCounterProfile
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
        public uint? InstructionPointer
        {
            get
            {
                // Null when the value is missing or is not boxed as uint.
                return ManagementObject["InstructionPointer"] as uint?;
            }
            set
            {
                ManagementObject["InstructionPointer"] = value;
            }
        }
        public uint? ProfileSource
        {
            get
            {
                return ManagementObject["ProfileSource"] as uint?;
            }
            set
            {
                ManagementObject["ProfileSource"] = value;
            }
        }
        public uint? Reserved
        {
            get
            {
                // Reserved is cast to uint? here, so a value boxed as a byte reads as null.
                return ManagementObject["Reserved"] as uint?;
            }
            set
            {
                // The setter stores the value on the local object only.
                ManagementObject["Reserved"] = value;
            }
        }
        public uint? ThreadId
        {
            get
            {
                // Follows the same uint? null rule.
                return ManagementObject["ThreadId"] as uint?;
            }
            set
            {
                ManagementObject["ThreadId"] = value;
            }
        }

        public PmcCounterProfile(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<PmcCounterProfile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<PmcCounterProfile> PmcCounterProfiles = new List<PmcCounterProfile>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect precedes the search, so a connection failure throws before any query runs.
            scope.Connect();
            string query = "select * from PmcCounterProfile";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // With connectTimeout 20 the query timeout is 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                // One wrapper per result, kept in the order the searcher returns them.
                PmcCounterProfiles.Add(new PmcCounterProfile(itm));
            }
            return PmcCounterProfiles;
        }
    }
}
