/*
 * Reads SystemConfig_V0_Video rows from Root\WMI into wrappers whose properties fetch named values
 * from the held ManagementObject on each access. Text values go through
 * CIM_VolatileStorage.ToNullableCharArray. Numeric values such as resolution and refresh use uint?
 * casts that yield null when absent. GetInstances opens the scope, runs one select-all query with
 * an optional condition, and wraps every result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;



    public class SystemConfig_V0_Video
    {
        public SystemConfig_V0_Video(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Properties
        /// <summary>
        /// Held by reference, so a property setter changes only this local instance; committing the
        /// change to WMI takes a separate Put call on it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public char?[] AdapterString
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["AdapterString"]); }
            set { ManagementObject["AdapterString"] = value; }
        }
        public char?[] BiosString
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["BiosString"]); }
            set { ManagementObject["BiosString"] = value; }
        }
        public uint? BitsPerPixel
        {
            get { return ManagementObject["BitsPerPixel"] as uint?; }
            set { ManagementObject["BitsPerPixel"] = value; }
        }
        public char?[] ChipType
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ChipType"]); }
            set { ManagementObject["ChipType"] = value; }
        }
        public char?[] DACType
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DACType"]); }
            set { ManagementObject["DACType"] = value; }
        }
        public char?[] DeviceId
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DeviceId"]); }
            set { ManagementObject["DeviceId"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        /// <summary>
        /// A uint? caps the readable range at 4294967295, and a value boxed as ulong reads as null
        /// rather than being narrowed.
        /// </summary>
        public uint? MemorySize
        {
            get { return ManagementObject["MemorySize"] as uint?; }
            set { ManagementObject["MemorySize"] = value; }
        }
        public uint? StateFlags
        {
            get { return ManagementObject["StateFlags"] as uint?; }
            set { ManagementObject["StateFlags"] = value; }
        }
        public uint? VRefresh
        {
            get { return ManagementObject["VRefresh"] as uint?; }
            set { ManagementObject["VRefresh"] = value; }
        }
        /// <summary>
        /// XResolution and YResolution are read independently, so one can be null while the other
        /// has a value.
        /// </summary>
        public uint? XResolution
        {
            get { return ManagementObject["XResolution"] as uint?; }
            set { ManagementObject["XResolution"] = value; }
        }
        public uint? YResolution
        {
            get { return ManagementObject["YResolution"] as uint?; }
            set { ManagementObject["YResolution"] = value; }
        }
        #endregion
        public static IList<SystemConfig_V0_Video> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SystemConfig_V0_Video> coll = new List<SystemConfig_V0_Video>();
            // computerName "HOST" gives the path \\HOST\Root\WMI.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();

            string queryString = @"select * from SystemConfig_V0_Video";
            if (!string.IsNullOrEmpty(filter))
            {
                // With filter "BitsPerPixel = 32", the query becomes select * from
                // SystemConfig_V0_Video where BitsPerPixel = 32.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            // This is the search timeout in minutes, default 20; it is set after Connect and so
            // does not limit the connection.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject queryObj in managementObjectSearcher.Get())
            {
                coll.Add(new SystemConfig_V0_Video(queryObj));
            }
            // Each call returns a new list that shares no state with earlier calls.
            return coll;
        }
    }


}
