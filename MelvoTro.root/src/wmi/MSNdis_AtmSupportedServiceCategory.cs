/*
 * Wraps one instance of the WMI class MSNdis_AtmSupportedServiceCategory from Root\WMI; each
 * property reads or writes the wrapped object by name. GetInstances queries a chosen machine and
 * wraps each returned instance in turn.
 */
using System.Management;
using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_AtmSupportedServiceCategory
    {
        /// <summary>
        /// Set by the constructor; nothing in this class calls Put, so assigning a property only
        /// changes this in-memory object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Whether the network interface is in operation.
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }
        //  Uniquely identifies the network interface.
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }
        //  Bit flags indicating supported service categories.
        public uint? NdisAtmSupportedServiceCategory { get => ManagementObject["NdisAtmSupportedServiceCategory"] as uint?; set => ManagementObject["NdisAtmSupportedServiceCategory"] = value; }
        // Constructor.
        public MSNdis_AtmSupportedServiceCategory(System.Management.ManagementObject obj)
        {
            // A null obj is stored without a check and only fails when a property is first read.
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_AtmSupportedServiceCategory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_AtmSupportedServiceCategory>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            // The filter text is appended unchanged after " where ", so "Active = TRUE" gives
            // "select * from MSNdis_AtmSupportedServiceCategory where Active = TRUE"; null or
            // empty adds no clause.
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_AtmSupportedServiceCategory" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_AtmSupportedServiceCategory(obj));
            return retval;
        }
    }
}
