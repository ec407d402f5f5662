/*
 * Wraps an instance of the WMI class Image_V0_Load from Root\WMI and exposes its base address,
 * flags, image file name and module size by property name. The static GetInstances opens the
 * namespace, queries every instance that matches an optional WQL condition, and returns each one
 * wrapped in a list.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Image_V0_Load
    {
        public ManagementObject ManagementObject
        { get; set; }

        public uint? BaseAddress
        {
            // An empty value, or one stored as another type, reads as null rather than throwing.
            get { return ManagementObject["BaseAddress"] as uint?; }
            set { ManagementObject["BaseAddress"] = value; }
        }

        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public string ImageFileName
        {
            get { return ManagementObject["ImageFileName"] as string; }
            set { ManagementObject["ImageFileName"] = value; }
        }

        public uint? ModuleSize
        {
            get { return ManagementObject["ModuleSize"] as uint?; }
            set { ManagementObject["ModuleSize"] = value; }
        }

        public Image_V0_Load(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Image_V0_Load> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Image_V0_Load>();
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryStr = "select * from Image_V0_Load";
            // A null or empty filter queries all instances. Otherwise the filter is appended as
            // raw WQL, so "Flags = 2" gives "select * from Image_V0_Load where Flags = 2".
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryStr);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // TimeSpan(0, n, 0) is n minutes, not seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Image_V0_Load(obj));
            }

            return instances;
        }
    }
}
