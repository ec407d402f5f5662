/*
 * Lists SystemConfig_V0_Services rows from Root\WMI, wrapping each ManagementObject so its names
 * and process id can be read as typed properties. The name values pass through
 * CIM_VolatileStorage.ToNullableCharArray on read, and ProcessId uses a uint? cast that yields
 * null for a missing value. GetInstances connects, queries with an optional condition, and returns
 * the wrappers in result order.
 */
namespace MelvoTro.root.wmi
{


    using System.ComponentModel;
    using System;
    using System.Collections.Generic;
    using System.Management;



    public class SystemConfig_V0_Services
    {
        /// <summary>
        /// There is no null check, so a null obj makes every getter throw on first use.
        /// </summary>
        public SystemConfig_V0_Services(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Properties
        public ManagementObject ManagementObject { get; set; }
        public char?[] DisplayName
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DisplayName"]); }
            // The setter assigns the char?[] array itself to the ManagementObject value, without
            // the conversion the getter applies.
            set { ManagementObject["DisplayName"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public uint? ProcessId
        {
            get { return ManagementObject["ProcessId"] as uint?; }
            set { ManagementObject["ProcessId"] = value; }
        }
        public char?[] ProcessName
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ProcessName"]); }
            set { ManagementObject["ProcessName"] = value; }
        }
        public char?[] ServiceName
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ServiceName"]); }
            set { ManagementObject["ServiceName"] = value; }
        }
        #endregion
        public static IList<SystemConfig_V0_Services> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SystemConfig_V0_Services> coll = new List<SystemConfig_V0_Services>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");

            // The connection is opened before the query string is built, so a bad computerName
            // fails here.
            scope.Connect();

            string queryString = @"select * from SystemConfig_V0_Services";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            // connectTimeout is read as minutes and applies to the search, not to the Connect call
            // above.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject queryObj in managementObjectSearcher.Get())
            {
                coll.Add(new SystemConfig_V0_Services(queryObj));
            }
            return coll;
        }
    }


}
