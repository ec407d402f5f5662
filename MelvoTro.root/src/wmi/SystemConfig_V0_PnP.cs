/*
 * Exposes SystemConfig_V0_PnP rows from Root\WMI as objects whose typed properties are read live
 * from the wrapped ManagementObject. Text values here are plain strings read with an as string
 * cast, and the length values are separate uint? entries. GetInstances connects, queries, and
 * wraps each row in result order.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;



    public class SystemConfig_V0_PnP
    {
        public SystemConfig_V0_PnP(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Properties
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// DescriptionLength is read on its own, and nothing compares it with
        /// DeviceDescription.Length.
        /// </summary>
        public uint? DescriptionLength
        {
            get { return ManagementObject["DescriptionLength"] as uint?; }
            set { ManagementObject["DescriptionLength"] = value; }
        }
        public string DeviceDescription
        {
            // as string returns null for a missing value or one not stored as a string, so check
            // for null before using the text.
            get { return ManagementObject["DeviceDescription"] as string; }
            set { ManagementObject["DeviceDescription"] = value; }
        }
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public string FriendlyName
        {
            get { return ManagementObject["FriendlyName"] as string; }
            set { ManagementObject["FriendlyName"] = value; }
        }
        public uint? FriendlyNameLength
        {
            get { return ManagementObject["FriendlyNameLength"] as uint?; }
            set { ManagementObject["FriendlyNameLength"] = value; }
        }
        public uint? IDLength
        {
            get { return ManagementObject["IDLength"] as uint?; }
            set { ManagementObject["IDLength"] = value; }
        }
        #endregion
        public static IList<SystemConfig_V0_PnP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SystemConfig_V0_PnP> coll = new List<SystemConfig_V0_PnP>();
            // computerName is joined into the path unchanged, and "." targets the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();

            string queryString = @"select * from SystemConfig_V0_PnP";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            // The timeout is in minutes, not seconds: connectTimeout 1 sets a one-minute limit on
            // the search.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Zero matches leave coll empty, and the method returns it as is.
            foreach (ManagementObject queryObj in managementObjectSearcher.Get())
            {
                coll.Add(new SystemConfig_V0_PnP(queryObj));
            }
            return coll;
        }
    }


}
