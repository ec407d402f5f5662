using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_DPI
    {
        public ManagementObject ManagementObject { get; set; }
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
        /// Obtains or sets the value of the property named MachineDPI.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> MachineDPI
        {
            get { return ManagementObject["MachineDPI"] as Nullable<UInt32>; }
            set { ManagementObject["MachineDPI"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named UserDPI.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> UserDPI
        {
            get { return ManagementObject["UserDPI"] as Nullable<UInt32>; }
            set { ManagementObject["UserDPI"] = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SystemConfig_V2_DPI class.
        /// </summary>
        public SystemConfig_V2_DPI(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_DPI.
        /// </summary>
        public static IList<SystemConfig_V2_DPI> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_DPI> record_list = new List<SystemConfig_V2_DPI>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_DPI";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                record_list.Add(new SystemConfig_V2_DPI(obj));
            }
            return record_list;
        }
    }
}
