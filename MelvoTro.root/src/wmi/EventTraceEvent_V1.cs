/*
 * Wraps an instance of the WMI class EventTraceEvent_V1 in root\WMI, exposing only Flags, and
 * queries a machine for every instance matching an optional WQL condition.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class EventTraceEvent_V1
    {
        /// <summary>
        /// Settable and unchecked: a null here makes Flags throw NullReferenceException on get or
        /// set.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public EventTraceEvent_V1(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        #region Properties

        public uint? Flags
        {
            get { return this.ManagementObject["Flags"] as uint?; }
            // Assigning null clears the property on the in-memory object; nothing here persists it
            // back through Put.
            set { this.ManagementObject["Flags"] = value; }
        }
        #endregion

        public static IList<EventTraceEvent_V1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<EventTraceEvent_V1> list = new List<EventTraceEvent_V1>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wqlQuery = "select * from EventTraceEvent_V1";
            if (!string.IsNullOrEmpty(filter))
            {
                wqlQuery += " where " + filter;
            }

            var objectQuery = new ObjectQuery(wqlQuery);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout fills the minutes slot of TimeSpan, so 20 means 20 minutes for the
            // search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new EventTraceEvent_V1(obj));
            }

            return list;
        }
    }
}
