/*
 * Wraps a single WMI object of class HvApplyCap from the Root\WMI namespace and exposes six of its
 * properties as nullable ulong values. GetInstances opens the scope, runs the query and wraps
 * every returned object. Each property then reads or writes that one wrapped object.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvApplyCap
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? AdjustedCap {
            // If the stored value is null, or is boxed as a type other than ulong, the as cast
            // gives null rather than throwing.
            get { return ManagementObject["AdjustedCap"] as ulong?; }
            // Only the wrapped object changes. The class never calls Put, so the provider sees
            // nothing unless a caller commits it.
            set { ManagementObject["AdjustedCap"] = value; }
        }
        public ulong? BaseCap {
            get { return ManagementObject["BaseCap"] as ulong?; }
            set { ManagementObject["BaseCap"] = value; }
        }
        public ulong? InputTimeSliceRatio {
            get { return ManagementObject["InputTimeSliceRatio"] as ulong?; }
            set { ManagementObject["InputTimeSliceRatio"] = value; }
        }
        public ulong? NowTime {
            get { return ManagementObject["NowTime"] as ulong?; }
            set { ManagementObject["NowTime"] = value; }
        }
        public ulong? PreviousDeadline {
            get { return ManagementObject["PreviousDeadline"] as ulong?; }
            set { ManagementObject["PreviousDeadline"] = value; }
        }
        public ulong? Utilization {
            get { return ManagementObject["Utilization"] as ulong?; }
            set { ManagementObject["Utilization"] = value; }
        }
        public HvApplyCap(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvApplyCap> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvApplyCap> returnvalue = new System.Collections.Generic.List<HvApplyCap>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            ObjectQuery qry = new ObjectQuery($"select * from HvApplyCap" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            // TimeSpan(0, connectTimeout, 0) takes the value as minutes, so the default 20 sets a
            // 20-minute timeout for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvApplyCap(item));
            }
            return returnvalue;
        }
    }
}
