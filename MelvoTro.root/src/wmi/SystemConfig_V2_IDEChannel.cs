using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_IDEChannel
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Obtains or sets the value of the property named DeviceTimingMode.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> DeviceTimingMode
        {
            get { return ManagementObject["DeviceTimingMode"] as Nullable<UInt32>; }
            set { ManagementObject["DeviceTimingMode"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DeviceType.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> DeviceType
        {
            get { return ManagementObject["DeviceType"] as Nullable<UInt32>; }
            set { ManagementObject["DeviceType"] = value; }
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
        /// Obtains or sets the value of the property named LocationInformation.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type String.<br/>
        /// </summary>
        public string LocationInformation
        {
            get { return ManagementObject["LocationInformation"] as string; }
            set { ManagementObject["LocationInformation"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named LocationInformationLen.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> LocationInformationLen
        {
            get { return ManagementObject["LocationInformationLen"] as Nullable<UInt32>; }
            set { ManagementObject["LocationInformationLen"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named TargetId.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> TargetId
        {
            get { return ManagementObject["TargetId"] as Nullable<UInt32>; }
            set { ManagementObject["TargetId"] = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SystemConfig_V2_IDEChannel class.
        /// </summary>
        public SystemConfig_V2_IDEChannel(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_IDEChannel.
        /// </summary>
        public static IList<SystemConfig_V2_IDEChannel> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_IDEChannel> record_list = new List<SystemConfig_V2_IDEChannel>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_IDEChannel";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                record_list.Add(new SystemConfig_V2_IDEChannel(obj));
            }
            return record_list;
        }
    }
}
