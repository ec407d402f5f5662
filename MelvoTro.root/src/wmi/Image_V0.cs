/*
 * Wraps one instance of the WMI class Image_V0 from the Root\WMI namespace and lists every
 * instance on a machine. GetInstances connects, runs a WQL select with an optional condition, and
 * wraps each returned object. The Flags property then reads and writes that stored object's value
 * by name.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Image_V0
    {
        public ManagementObject ManagementObject
        { get; set; }

        public uint? Flags
        {
            // Yields null when the property holds no value or holds a type other than uint.
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public Image_V0(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Image_V0> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Image_V0>();
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryStr = "select * from Image_V0";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryStr);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // The value counts minutes, because the TimeSpan arguments are hours, minutes and
                // seconds, so the default 20 gives a 20-minute query limit.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new Image_V0(obj));
                    }
                }
            }

            return instances;
        }
    }
}
