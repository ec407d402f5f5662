/*
 * Wraps a WMI object of class HvPpmRundownPstateInfo from Root\WMI and exposes six numbered
 * properties, Frequency0 to 2 and PercentageOfMaxFrequency0 to 2, as nullable ulong values.
 * GetInstances lists that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvPpmRundownPstateInfo
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Each of these properties maps to a key of the same name. The digit is part of the name,
        /// not an index.
        /// </summary>
        public ulong? Frequency0 {
            get { return ManagementObject["Frequency0"] as ulong?; }
            set { ManagementObject["Frequency0"] = value; }
        }
        public ulong? Frequency1 {
            get { return ManagementObject["Frequency1"] as ulong?; }
            set { ManagementObject["Frequency1"] = value; }
        }
        public ulong? Frequency2 {
            get { return ManagementObject["Frequency2"] as ulong?; }
            set { ManagementObject["Frequency2"] = value; }
        }
        /// <summary>
        /// No relation between a frequency and its percentage is computed or checked. Each value is
        /// returned as stored, or as null when it is unset or not a ulong.
        /// </summary>
        public ulong? PercentageOfMaxFrequency0 {
            get { return ManagementObject["PercentageOfMaxFrequency0"] as ulong?; }
            set { ManagementObject["PercentageOfMaxFrequency0"] = value; }
        }
        public ulong? PercentageOfMaxFrequency1 {
            get { return ManagementObject["PercentageOfMaxFrequency1"] as ulong?; }
            set { ManagementObject["PercentageOfMaxFrequency1"] = value; }
        }
        public ulong? PercentageOfMaxFrequency2 {
            get { return ManagementObject["PercentageOfMaxFrequency2"] as ulong?; }
            set { ManagementObject["PercentageOfMaxFrequency2"] = value; }
        }
        public HvPpmRundownPstateInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvPpmRundownPstateInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvPpmRundownPstateInfo> returnvalue = new System.Collections.Generic.List<HvPpmRundownPstateInfo>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // For example, filter "Frequency0 > 0" yields select * from HvPpmRundownPstateInfo
            // where Frequency0 > 0.
            ObjectQuery qry = new ObjectQuery($"select * from HvPpmRundownPstateInfo" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                // Wrappers are added in enumeration order, and an empty result leaves the list
                // empty, not null.
                returnvalue.Add(new HvPpmRundownPstateInfo(item));
            }
            return returnvalue;
        }
    }
}
