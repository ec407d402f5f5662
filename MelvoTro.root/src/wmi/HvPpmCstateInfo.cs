/*
 * Wraps a WMI object of class HvPpmCstateInfo from Root\WMI and exposes three numbered pairs of
 * properties, PowerConsumption0 to 2 and Type0 to 2, as nullable ulong values. GetInstances lists
 * that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvPpmCstateInfo
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The trailing digit is part of the key: PowerConsumption1 reads the key
        /// "PowerConsumption1", and there is no indexing across the three.
        /// </summary>
        public ulong? PowerConsumption0 {
            get { return ManagementObject["PowerConsumption0"] as ulong?; }
            set { ManagementObject["PowerConsumption0"] = value; }
        }
        public ulong? PowerConsumption1 {
            get { return ManagementObject["PowerConsumption1"] as ulong?; }
            set { ManagementObject["PowerConsumption1"] = value; }
        }
        public ulong? PowerConsumption2 {
            get { return ManagementObject["PowerConsumption2"] as ulong?; }
            set { ManagementObject["PowerConsumption2"] = value; }
        }
        /// <summary>
        /// Each Type property reads null on its own when its key is unset or does not hold a boxed
        /// ulong, whatever the others hold.
        /// </summary>
        public ulong? Type0 {
            get { return ManagementObject["Type0"] as ulong?; }
            set { ManagementObject["Type0"] = value; }
        }
        public ulong? Type1 {
            get { return ManagementObject["Type1"] as ulong?; }
            set { ManagementObject["Type1"] = value; }
        }
        public ulong? Type2 {
            get { return ManagementObject["Type2"] as ulong?; }
            set { ManagementObject["Type2"] = value; }
        }
        public HvPpmCstateInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvPpmCstateInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvPpmCstateInfo> returnvalue = new System.Collections.Generic.List<HvPpmCstateInfo>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // For example, filter "Type0 = 1" gives select * from HvPpmCstateInfo where Type0 = 1.
            ObjectQuery qry = new ObjectQuery($"select * from HvPpmCstateInfo" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                // One wrapper is made per returned object, and each holds its own
                // ManagementObject.
                returnvalue.Add(new HvPpmCstateInfo(item));
            }
            return returnvalue;
        }
    }
}
