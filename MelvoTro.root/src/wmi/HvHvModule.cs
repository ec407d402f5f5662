/*
 * Wraps a WMI object of class HvHvModule from Root\WMI, exposing HypervisorBaseAddress as a
 * nullable ulong, and lists that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvHvModule
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? HypervisorBaseAddress {
            // A value boxed as any type other than ulong, such as uint, reads as null through the
            // as cast.
            get { return ManagementObject["HypervisorBaseAddress"] as ulong?; }
            set { ManagementObject["HypervisorBaseAddress"] = value; }
        }
        public HvHvModule(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvHvModule> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvHvModule> returnvalue = new System.Collections.Generic.List<HvHvModule>();
            // The machine name is joined into the path unchanged: "." gives \\.\Root\WMI and "hv2"
            // gives \\hv2\Root\WMI.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            ObjectQuery qry = new ObjectQuery($"select * from HvHvModule" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvHvModule(item));
            }
            return returnvalue;
        }
    }
}
