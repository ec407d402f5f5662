/*
 * Wraps an instance of the WMI class Image_V1_Load in Root\WMI, giving typed access to its file
 * name, flags, image base, image size and process id. GetInstances connects to a machine's
 * Root\WMI namespace, selects every instance that matches an optional condition, and returns each
 * one wrapped in a list. The properties then work on that stored object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Image_V1_Load
    {
        public ManagementObject ManagementObject
        { get; set; }

        public string FileName
        {
            get { return ManagementObject["FileName"] as string; }
            // Setting a value changes only the wrapped object's property; nothing in this class
            // writes it back to WMI.
            set { ManagementObject["FileName"] = value; }
        }

        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? ImageBase
        {
            get { return ManagementObject["ImageBase"] as uint?; }
            set { ManagementObject["ImageBase"] = value; }
        }

        public uint? ImageSize
        {
            get { return ManagementObject["ImageSize"] as uint?; }
            set { ManagementObject["ImageSize"] = value; }
        }

        public uint? ProcessId
        {
            get { return ManagementObject["ProcessId"] as uint?; }
            set { ManagementObject["ProcessId"] = value; }
        }

        /// <summary>
        /// There is no null check here, so a null obj makes every later property access throw
        /// NullReferenceException.
        /// </summary>
        public Image_V1_Load(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Image_V1_Load> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Image_V1_Load>();
            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string queryStr = "select * from Image_V1_Load";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryStr);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // This is measured in minutes, not seconds, so a connectTimeout of 5 means a
            // five-minute limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new Image_V1_Load(obj));
            }

            return instances;
        }
    }
}
