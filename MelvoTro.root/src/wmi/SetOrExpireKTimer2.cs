/*
 * Wraps SetOrExpireKTimer2 instances from Root\WMI and exposes eight of their values, mixing
 * nullable uint, ulong and byte types over the stored ManagementObject. GetInstances connects to
 * the chosen machine, runs a select with an optional where clause and wraps each result. Each
 * property reads or writes by name, and its as cast decides whether a stored value comes back or
 * reads as null.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class SetOrExpireKTimer2
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? Callback
        {
            get
            {
                // Null if the value is missing or not boxed as uint.
                return ManagementObject["Callback"] as uint?;
            }
            set
            {
                ManagementObject["Callback"] = value;
            }
        }
        public uint? CallbackContext
        {
            get
            {
                return ManagementObject["CallbackContext"] as uint?;
            }
            set
            {
                ManagementObject["CallbackContext"] = value;
            }
        }
        public ulong? DueTime
        {
            get
            {
                // The as cast does not widen, so a value boxed as uint under DueTime reads as
                // null; only a boxed ulong comes through.
                return ManagementObject["DueTime"] as ulong?;
            }
            set
            {
                // The setter stores the ulong? on the wrapped object in memory only.
                ManagementObject["DueTime"] = value;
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
        public ulong? MaximumDueTime
        {
            get
            {
                // The same ulong? rule as DueTime applies.
                return ManagementObject["MaximumDueTime"] as ulong?;
            }
            set
            {
                ManagementObject["MaximumDueTime"] = value;
            }
        }
        public ulong? Period
        {
            get
            {
                // Also cast to ulong?, so a value boxed as any narrower type reads as null.
                return ManagementObject["Period"] as ulong?;
            }
            set
            {
                ManagementObject["Period"] = value;
            }
        }
        public uint? Timer
        {
            get
            {
                return ManagementObject["Timer"] as uint?;
            }
            set
            {
                ManagementObject["Timer"] = value;
            }
        }
        public byte? TimerFlags
        {
            get
            {
                // The byte? cast means a value boxed as a wider integer reads as null.
                return ManagementObject["TimerFlags"] as byte?;
            }
            set
            {
                ManagementObject["TimerFlags"] = value;
            }
        }

        public SetOrExpireKTimer2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<SetOrExpireKTimer2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SetOrExpireKTimer2> SetOrExpireKTimer2s = new List<SetOrExpireKTimer2>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect throws if the machine or namespace is unreachable, before any query runs.
            scope.Connect();
            string query = "select * from SetOrExpireKTimer2";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // connectTimeout is in minutes: 20 gives a twenty-minute query timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                SetOrExpireKTimer2s.Add(new SetOrExpireKTimer2(itm));
            }
            // The returned list is empty, not null, when nothing matched.
            return SetOrExpireKTimer2s;
        }
    }
}
