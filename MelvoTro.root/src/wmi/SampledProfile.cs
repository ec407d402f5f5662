/*
 * Reads SampledProfile instances from Root\WMI and wraps each one so that Count, Flags,
 * InstructionPointer, Reserved and ThreadId can be read or written as nullable uints. GetInstances
 * does the connect, query and wrap steps, and the constructor only stores the object that every
 * typed property indexes by name.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class SampledProfile
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? Count
        {
            get
            {
                // The as cast yields null for a missing value or for any boxed type other than
                // uint.
                return ManagementObject["Count"] as uint?;
            }
            set
            {
                // Sets the value on the wrapped object in memory only.
                ManagementObject["Count"] = value;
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
        public uint? InstructionPointer
        {
            get
            {
                return ManagementObject["InstructionPointer"] as uint?;
            }
            set
            {
                ManagementObject["InstructionPointer"] = value;
            }
        }
        public uint? Reserved
        {
            get
            {
                // Reserved is a uint? here, so only a boxed uint reads as non-null.
                return ManagementObject["Reserved"] as uint?;
            }
            set
            {
                ManagementObject["Reserved"] = value;
            }
        }
        public uint? ThreadId
        {
            get
            {
                return ManagementObject["ThreadId"] as uint?;
            }
            set
            {
                ManagementObject["ThreadId"] = value;
            }
        }

        public SampledProfile(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<SampledProfile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SampledProfile> SampledProfiles = new List<SampledProfile>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connecting throws if the machine or namespace cannot be reached.
            scope.Connect();
            string query = "select * from SampledProfile";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // TimeSpan(0, connectTimeout, 0) is minutes, so a value of 1 gives one minute.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                SampledProfiles.Add(new SampledProfile(itm));
            }
            // The list is empty when nothing matched.
            return SampledProfiles;
        }
    }
}
