/*
 * Gathers HeapAffinitySlotAssigned instances from Root\WMI on the given machine and wraps each
 * ManagementObject. The wrapper gives typed access to SlotIndex, and all other values stay
 * reachable through ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class HeapAffinitySlotAssigned
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? SlotIndex
        {
            // The getter uses "as uint?", so a null or a non-uint boxed value both come back as
            // null.
            get { return ManagementObject["SlotIndex"] as uint?; }
            set { ManagementObject["SlotIndex"] = value; }
        }

        public HeapAffinitySlotAssigned(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<HeapAffinitySlotAssigned> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<HeapAffinitySlotAssigned>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            string wql = "select * from HeapAffinitySlotAssigned";

            if (!string.IsNullOrEmpty(filter))
            {
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each result becomes one wrapper, kept in enumeration order. A query that matches
            // nothing returns an empty list, never null.
            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new HeapAffinitySlotAssigned(mObj));
            }

            return instances;
        }
    }
}
