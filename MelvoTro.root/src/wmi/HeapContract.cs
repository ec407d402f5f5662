/*
 * Retrieves HeapContract records from Root\WMI and exposes eight of their properties as accessors
 * that read and write the wrapped ManagementObject by property name. Space and size properties are
 * returned as plain object. DeCommitAddress, HeapHandle and NoOfUCRs are converted to uint?.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class HeapContract
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Returned untyped, so the caller must cast to whatever type the value is boxed as. A
        /// mistaken direct cast throws InvalidCastException, whereas the uint? properties quietly
        /// give null.
        /// </summary>
        public object AllocatedSpace
        {
            get { return ManagementObject["AllocatedSpace"]; }
            set { ManagementObject["AllocatedSpace"] = value; }
        }

        public object CommittedSpace
        {
            get { return ManagementObject["CommittedSpace"]; }
            set { ManagementObject["CommittedSpace"] = value; }
        }

        public uint? DeCommitAddress
        {
            // If the value is boxed as a wider integer type, "as uint?" gives null instead of the
            // number. A null here can therefore hide a real address.
            get { return ManagementObject["DeCommitAddress"] as uint?; }
            set { ManagementObject["DeCommitAddress"] = value; }
        }

        public object DeCommittedSize
        {
            get { return ManagementObject["DeCommittedSize"]; }
            set { ManagementObject["DeCommittedSize"] = value; }
        }

        public object FreeSpace
        {
            get { return ManagementObject["FreeSpace"]; }
            set { ManagementObject["FreeSpace"] = value; }
        }

        public uint? HeapHandle
        {
            get { return ManagementObject["HeapHandle"] as uint?; }
            set { ManagementObject["HeapHandle"] = value; }
        }

        public uint? NoOfUCRs
        {
            get { return ManagementObject["NoOfUCRs"] as uint?; }
            set { ManagementObject["NoOfUCRs"] = value; }
        }

        public object ReservedSpace
        {
            get { return ManagementObject["ReservedSpace"]; }
            set { ManagementObject["ReservedSpace"] = value; }
        }

        public HeapContract(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<HeapContract> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<HeapContract>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            // Connect runs before the query is built or executed, so an unreachable machine fails
            // at this point whatever the filter says.
            scope.Connect();

            string wql = "select * from HeapContract";

            if (!string.IsNullOrEmpty(filter))
            {
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            // The timeout is given in minutes, not seconds: connectTimeout 20 becomes a TimeSpan
            // of 00:20:00.
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new HeapContract(mObj));
            }

            return instances;
        }
    }
}
