/*
 * Wraps one instance of the WMI class MSNdis_TokenRingCurrentGroup from Root\WMI, exposing Active,
 * InstanceName and NdisTokenRingCurrentGroup as nullable values read from and written to the
 * wrapped object. GetInstances builds a wrapper for each instance on the chosen machine.
 */
using System.Management;
using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_TokenRingCurrentGroup
    {
        /// <summary>
        /// Must not be null when a property is used, since every getter and setter indexes it
        /// directly.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Whether the NIC is in operation on the network.
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }
        //  Uniquely identifies the network interface.
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }
        //  The group address of the token-ring network.
        public uint? NdisTokenRingCurrentGroup { get => ManagementObject["NdisTokenRingCurrentGroup"] as uint?; set => ManagementObject["NdisTokenRingCurrentGroup"] = value; }
        // Constructor.
        public MSNdis_TokenRingCurrentGroup(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_TokenRingCurrentGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_TokenRingCurrentGroup>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // An empty or null filter selects every instance; any other text is inserted as
            // written as the WQL condition.
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_TokenRingCurrentGroup" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_TokenRingCurrentGroup(obj));
            // The list holds instances in the order the searcher returned them and is empty, not
            // null, when none match.
            return retval;
        }
    }
}
