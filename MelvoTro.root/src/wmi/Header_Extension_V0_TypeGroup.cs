/*
 * Wraps instances of the WMI class Header_Extension_V0_TypeGroup from Root\WMI and maps Flags and
 * GroupMask1 through GroupMask8 onto the held ManagementObject by property name. None of the
 * accessors cache anything: each get and set goes straight to the object's indexer. GetInstances
 * opens a scope on the given machine, builds a select query with an optional where clause, and
 * collects one wrapper per returned object into a list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{

    public class Header_Extension_V0_TypeGroup
    {
        /// <summary>
        /// Every property reads and writes through this object. The constructor accepts null as is,
        /// and any later property access then throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public UInt32? Flags
        {
            get { return ManagementObject["Flags"] as UInt32?; }
            // The setter only changes the in-memory object. Nothing in this class calls Put, so a
            // new value is not written back to WMI from here.
            set { ManagementObject["Flags"] = value; }
        }

        public UInt32? GroupMask1
        {
            get { return ManagementObject["GroupMask1"] as UInt32?; }
            set { ManagementObject["GroupMask1"] = value; }
        }

        public UInt32? GroupMask2
        {
            get { return ManagementObject["GroupMask2"] as UInt32?; }
            set { ManagementObject["GroupMask2"] = value; }
        }

        public UInt32? GroupMask3
        {
            get { return ManagementObject["GroupMask3"] as UInt32?; }
            set { ManagementObject["GroupMask3"] = value; }
        }

        public UInt32? GroupMask4
        {
            get { return ManagementObject["GroupMask4"] as UInt32?; }
            set { ManagementObject["GroupMask4"] = value; }
        }

        public UInt32? GroupMask5
        {
            get { return ManagementObject["GroupMask5"] as UInt32?; }
            set { ManagementObject["GroupMask5"] = value; }
        }

        public UInt32? GroupMask6
        {
            get { return ManagementObject["GroupMask6"] as UInt32?; }
            set { ManagementObject["GroupMask6"] = value; }
        }

        public UInt32? GroupMask7
        {
            get { return ManagementObject["GroupMask7"] as UInt32?; }
            set { ManagementObject["GroupMask7"] = value; }
        }

        public UInt32? GroupMask8
        {
            get { return ManagementObject["GroupMask8"] as UInt32?; }
            set { ManagementObject["GroupMask8"] = value; }
        }

        public Header_Extension_V0_TypeGroup(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// A null or empty filter leaves a bare select. Any other filter is appended verbatim after
        /// where, so "GroupMask1 = 4" gives "select * from Header_Extension_V0_TypeGroup where
        /// GroupMask1 = 4".
        /// </summary>
        public static IList<Header_Extension_V0_TypeGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Header_Extension_V0_TypeGroup>();

            // The default "." targets the local machine. Connect runs before any query is built,
            // so a failed connection surfaces as an exception from this call.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiObject = "select * from Header_Extension_V0_TypeGroup";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObject += $" where {filter}";
            }
            var query = new ObjectQuery(wmiObject);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes here, because it fills the middle argument of
            // TimeSpan(hours, minutes, seconds).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in searcher.Get())
            {
                instances.Add(new Header_Extension_V0_TypeGroup(managementObject));
            }

            return instances;
        }
    }
}
