/*
 * Wraps a WMI object of class HvPpmDomainPerfStateChange from Root\WMI and exposes six of its
 * properties as nullable ulong values, including DomainId, PerfCheckTime and three frequency
 * percentages. GetInstances lists the class's instances on a machine and wraps each one.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvPpmDomainPerfStateChange
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Every percentage property is a plain ulong read with no range check, so any stored
        /// value, even one above 100, comes back unchanged.
        /// </summary>
        public ulong? CurrentPercentageOfMaxFrequency {
            get { return ManagementObject["CurrentPercentageOfMaxFrequency"] as ulong?; }
            set { ManagementObject["CurrentPercentageOfMaxFrequency"] = value; }
        }
        public ulong? Currentstate {
            get { return ManagementObject["Currentstate"] as ulong?; }
            set { ManagementObject["Currentstate"] = value; }
        }
        public ulong? DesiredPercentageOfMaxFrequency {
            get { return ManagementObject["DesiredPercentageOfMaxFrequency"] as ulong?; }
            set { ManagementObject["DesiredPercentageOfMaxFrequency"] = value; }
        }
        /// <summary>
        /// DomainId can be used in a filter passed to GetInstances, for example "DomainId = 0", to
        /// keep only instances whose DomainId is 0.
        /// </summary>
        public ulong? DomainId {
            get { return ManagementObject["DomainId"] as ulong?; }
            set { ManagementObject["DomainId"] = value; }
        }
        public ulong? PerfCheckTime {
            get { return ManagementObject["PerfCheckTime"] as ulong?; }
            set { ManagementObject["PerfCheckTime"] = value; }
        }
        public ulong? TargetPercentageOfMaxFrequency {
            get { return ManagementObject["TargetPercentageOfMaxFrequency"] as ulong?; }
            set { ManagementObject["TargetPercentageOfMaxFrequency"] = value; }
        }
        public HvPpmDomainPerfStateChange(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvPpmDomainPerfStateChange> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // Callers get a list even when nothing matches. Only an exception from Connect or from
            // the query stops the call without one.
            System.Collections.Generic.List<HvPpmDomainPerfStateChange> returnvalue = new System.Collections.Generic.List<HvPpmDomainPerfStateChange>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            ObjectQuery qry = new ObjectQuery($"select * from HvPpmDomainPerfStateChange" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            // With connectTimeout 1 the search gets one minute, because the value fills the
            // minutes slot of TimeSpan(hours, minutes, seconds).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvPpmDomainPerfStateChange(item));
            }
            return returnvalue;
        }
    }
}
