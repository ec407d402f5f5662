/*
 * Wraps the WMI class MSNdis_WmiEnumAdapter from Root\WMI, exposing DeviceName, a Header, IfIndex
 * and NetLuid. GetInstances connects to a computer, selects every instance (optionally filtered by
 * a WQL condition) and wraps each result. All four properties read or write the held
 * ManagementObject by name, with no local copies of values.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_WmiEnumAdapter
    {
        public ManagementObject ManagementObject { get; set; }

        public string DeviceName
        {
            get
            {
                // The as string cast returns null if the value is missing or not a string.
                return ManagementObject["DeviceName"] as string;
            }
            set
            {
                ManagementObject["DeviceName"] = value;
            }
        }

        public object Header
        {
            get
            {
                // Header is passed through as a plain object with no cast.
                return ManagementObject["Header"];
            }
            set
            {
                ManagementObject["Header"] = value;
            }
        }

        public uint? IfIndex
        {
            get
            {
                return ManagementObject["IfIndex"] as uint?;
            }
            set
            {
                ManagementObject["IfIndex"] = value;
            }
        }

        public ulong? NetLuid
        {
            get
            {
                // NetLuid is read as ulong?, so a value boxed as any other type comes back as
                // null.
                return ManagementObject["NetLuid"] as ulong?;
            }
            set
            {
                ManagementObject["NetLuid"] = value;
            }
        }

        public MSNdis_WmiEnumAdapter(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_WmiEnumAdapter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<MSNdis_WmiEnumAdapter>();

            // The default "." gives \\.\Root\WMI; a host name replaces the dot.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from MSNdis_WmiEnumAdapter";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The connectTimeout argument is used as minutes, so the default limit is twenty
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var objectCollection = searcher.Get();
            foreach (ManagementObject obj in objectCollection)
            {
                instances.Add(new MSNdis_WmiEnumAdapter(obj));
            }

            return instances;
        }

    }
}
