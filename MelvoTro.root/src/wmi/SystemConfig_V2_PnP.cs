using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_PnP
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Obtains or sets the value of the property named DescriptionLength.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> DescriptionLength
        {
            get { return ManagementObject["DescriptionLength"] as Nullable<UInt32>; }
            set { ManagementObject["DescriptionLength"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DeviceDescription.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string DeviceDescription
        {
            get { return ManagementObject["DeviceDescription"] as string; }
            set { ManagementObject["DeviceDescription"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DeviceID.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named Flags.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> Flags
        {
            get { return ManagementObject["Flags"] as Nullable<UInt32>; }
            set { ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named FriendlyName.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string FriendlyName
        {
            get { return ManagementObject["FriendlyName"] as string; }
            set { ManagementObject["FriendlyName"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named FriendlyNameLength.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> FriendlyNameLength
        {
            get { return ManagementObject["FriendlyNameLength"] as Nullable<UInt32>; }
            set { ManagementObject["FriendlyNameLength"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named IDLength.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> IDLength
        {
            get { return ManagementObject["IDLength"] as Nullable<UInt32>; }
            set { ManagementObject["IDLength"] = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SystemConfig_V2_PnP class.
        /// </summary>
        public SystemConfig_V2_PnP(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_PnP.
        /// </summary>
        public static IList<SystemConfig_V2_PnP> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_PnP> record_list = new List<SystemConfig_V2_PnP>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_PnP";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        record_list.Add(new SystemConfig_V2_PnP(obj));
                    }
                }
            }
            return record_list;
        }
    }
}
