/*
 * Wraps rows of the SystemConfig_V0_CPU class in the Root\WMI namespace as typed objects.
 * GetInstances connects to a machine, runs a select query with an optional condition, and wraps
 * each returned ManagementObject. Each property reads or writes a named value on that stored
 * object at every access, so nothing is cached. Reads return null when the value is missing or
 * boxed as another type, and writes change only the local instance.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;



    public class SystemConfig_V0_CPU
    {
        /// <summary>
        /// Stores obj without a null check; with null, every property getter throws
        /// NullReferenceException on first use.
        /// </summary>
        public SystemConfig_V0_CPU(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Properties
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The as uint? cast yields null rather than throwing when the value is null or boxed as a
        /// different type, such as a ulong.
        /// </summary>
        public uint? AllocationGranularity
        {
            get { return ManagementObject["AllocationGranularity"] as uint?; }
            set { ManagementObject["AllocationGranularity"] = value; }
        }
        /// <summary>
        /// On read the raw value goes through CIM_VolatileStorage.ToNullableCharArray, while the
        /// setter stores the char?[] array as given.
        /// </summary>
        public char?[] ComputerName
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ComputerName"]); }
            set { ManagementObject["ComputerName"] = value; }
        }
        public char?[] DomainName
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DomainName"]); }
            set { ManagementObject["DomainName"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public uint? HyperThreadingFlag
        {
            get { return ManagementObject["HyperThreadingFlag"] as uint?; }
            set { ManagementObject["HyperThreadingFlag"] = value; }
        }
        public uint? MemSize
        {
            get { return ManagementObject["MemSize"] as uint?; }
            set { ManagementObject["MemSize"] = value; }
        }
        public uint? MHz
        {
            get { return ManagementObject["MHz"] as uint?; }
            set { ManagementObject["MHz"] = value; }
        }
        public uint? NumberOfProcessors
        {
            get { return ManagementObject["NumberOfProcessors"] as uint?; }
            set { ManagementObject["NumberOfProcessors"] = value; }
        }
        public uint? PageSize
        {
            get { return ManagementObject["PageSize"] as uint?; }
            set { ManagementObject["PageSize"] = value; }
        }
        #endregion
        public static IList<SystemConfig_V0_CPU> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SystemConfig_V0_CPU> coll = new List<SystemConfig_V0_CPU>();
            // The default computerName "." addresses the local machine. Connect runs before the
            // query and throws if the namespace can't be reached, so no partial list is returned.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();

            string queryString = @"select * from SystemConfig_V0_CPU";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject queryObj in managementObjectSearcher.Get())
            {
                coll.Add(new SystemConfig_V0_CPU(queryObj));
            }
            return coll;
        }
    }


}
