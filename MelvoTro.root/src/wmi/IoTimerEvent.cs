/*
 * Exposes IoTimerEvent instances from Root\WMI through a wrapper that holds the raw
 * ManagementObject plus typed DeviceObject, Flags and TimerRoutine properties. GetInstances
 * performs the connect, query and wrap steps in that order and returns an empty list when nothing
 * matches.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class IoTimerEvent
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? DeviceObject
        {
            get
            {
                // The uint? cast means a missing value, or one boxed as another type, reads as
                // null.
                return ManagementObject["DeviceObject"] as uint?;
            }
            set
            {
                // Writes to the wrapped object in memory only.
                ManagementObject["DeviceObject"] = value;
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
        public uint? TimerRoutine
        {
            get
            {
                // Follows the same null rule as DeviceObject.
                return ManagementObject["TimerRoutine"] as uint?;
            }
            set
            {
                ManagementObject["TimerRoutine"] = value;
            }
        }

        public IoTimerEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<IoTimerEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<IoTimerEvent> IoTimerEvents = new List<IoTimerEvent>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string query = "select * from IoTimerEvent";
            // For example, the filter "Flags = 0" gives select * from IoTimerEvent where Flags =
            // 0.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Enumerating the collection from Get yields the results, and each one is wrapped in
            // that order.
            foreach (ManagementObject itm in searcher.Get())
            {
                IoTimerEvents.Add(new IoTimerEvent(itm));
            }
            return IoTimerEvents;
        }
    }
}
