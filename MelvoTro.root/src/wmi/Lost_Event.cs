/*
 * Wraps an instance of the WMI class Lost_Event in root\WMI, exposing its Flags value, and fetches
 * every instance matching an optional condition from a chosen machine.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Lost_Event
    {
        public ManagementObject ManagementObject { get; set; }

        public Lost_Event(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        #region Properties

        public uint? Flags
        {
            // as uint? unboxes only an exact uint, so a null or differently typed value gives
            // null.
            get { return this.ManagementObject["Flags"] as uint?; }
            set { this.ManagementObject["Flags"] = value; }
        }
        #endregion

        public static IList<Lost_Event> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Lost_Event> list = new List<Lost_Event>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wqlQuery = "select * from Lost_Event";
            if (!string.IsNullOrEmpty(filter))
            {
                wqlQuery += " where " + filter;
            }

            var objectQuery = new ObjectQuery(wqlQuery);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout argument lands in the minutes position, making the default 20 a
            // 20-minute limit on the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Lost_Event(obj));
            }

            return list;
        }
    }
}
