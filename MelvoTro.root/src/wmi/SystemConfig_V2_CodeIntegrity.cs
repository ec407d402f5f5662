using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_CodeIntegrity
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Obtains or sets the value of the property named CodeIntegrityInfo.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> CodeIntegrityInfo
        {
            get { return ManagementObject["CodeIntegrityInfo"] as Nullable<UInt32>; }
            set { ManagementObject["CodeIntegrityInfo"] = value; }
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
        /// Initializes a new instance of the SystemConfig_V2_CodeIntegrity class.
        /// </summary>
        public SystemConfig_V2_CodeIntegrity(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_CodeIntegrity.
        /// </summary>
        public static IList<SystemConfig_V2_CodeIntegrity> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_CodeIntegrity> record_list = new List<SystemConfig_V2_CodeIntegrity>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_CodeIntegrity";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                record_list.Add(new SystemConfig_V2_CodeIntegrity(obj));
            }
            return record_list;
        }
    }
}
