/*
 * Wraps SystemConfig_V0_Power rows from the Root\WMI namespace. Most properties are single bytes
 * read with a byte? cast, so any value that is absent or not boxed exactly as byte reads as null.
 * GetInstances connects to the given machine, runs a select-all query with an optional condition,
 * and returns one wrapper per row.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;



    public class SystemConfig_V0_Power
    {
        public SystemConfig_V0_Power(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Properties
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Flags is the only uint? property in this class; every other property is byte?.
        /// </summary>
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public byte? Pad1
        {
            get { return ManagementObject["Pad1"] as byte?; }
            set { ManagementObject["Pad1"] = value; }
        }
        public byte? Pad2
        {
            get { return ManagementObject["Pad2"] as byte?; }
            set { ManagementObject["Pad2"] = value; }
        }
        public byte? Pad3
        {
            get { return ManagementObject["Pad3"] as byte?; }
            set { ManagementObject["Pad3"] = value; }
        }
        /// <summary>
        /// S1 to S5 each read their own named value; the getters are independent, and none is
        /// derived from another.
        /// </summary>
        public byte? S1
        {
            get { return ManagementObject["S1"] as byte?; }
            set { ManagementObject["S1"] = value; }
        }
        public byte? S2
        {
            get { return ManagementObject["S2"] as byte?; }
            set { ManagementObject["S2"] = value; }
        }
        public byte? S3
        {
            get { return ManagementObject["S3"] as byte?; }
            set { ManagementObject["S3"] = value; }
        }
        public byte? S4
        {
            get { return ManagementObject["S4"] as byte?; }
            set { ManagementObject["S4"] = value; }
        }
        public byte? S5
        {
            get { return ManagementObject["S5"] as byte?; }
            set { ManagementObject["S5"] = value; }
        }
        #endregion
        public static IList<SystemConfig_V0_Power> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SystemConfig_V0_Power> coll = new List<SystemConfig_V0_Power>();
            // Connect must succeed before the searcher is created, and a failure propagates to the
            // caller.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();

            string queryString = @"select * from SystemConfig_V0_Power";
            if (!string.IsNullOrEmpty(filter))
            {
                // The condition is added verbatim; for example, "Flags <> 0" yields select * from
                // SystemConfig_V0_Power where Flags <> 0.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            // TimeSpan(0, connectTimeout, 0) sets the search timeout in minutes.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject queryObj in managementObjectSearcher.Get())
            {
                coll.Add(new SystemConfig_V0_Power(queryObj));
            }
            return coll;
        }
    }


}
