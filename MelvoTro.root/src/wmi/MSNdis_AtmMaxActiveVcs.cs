/*
 * Wraps one instance of the WMI class MSNdis_AtmMaxActiveVcs in the Root\WMI namespace, with
 * properties that read and write the wrapped object by property name. GetInstances connects to a
 * machine, runs a select over that class and returns one wrapper per instance found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_AtmMaxActiveVcs
    {
        /// <summary>
        /// Every property reads this object by name and converts with as, so a missing or
        /// differently typed value comes back as null rather than throwing.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Whether the network interface is in operation.
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }
        //  Uniquely identifies the network interface.
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }
        //  Maximum number of active virtual channels.
        public uint? NdisAtmMaxActiveVcs { get => ManagementObject["NdisAtmMaxActiveVcs"] as uint?; set => ManagementObject["NdisAtmMaxActiveVcs"] = value; }
        // Constructor.
        public MSNdis_AtmMaxActiveVcs(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_AtmMaxActiveVcs> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_AtmMaxActiveVcs>();
            // The default "." gives \\.\Root\WMI, the local machine; Connect throws if the
            // namespace cannot be reached.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_AtmMaxActiveVcs" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_AtmMaxActiveVcs(obj));
            return retval;
        }
    }
}
