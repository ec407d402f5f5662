using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_NumaNode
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
        /// Obtains or sets the value of the property named NodeCount.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> NodeCount
        {
            get { return ManagementObject["NodeCount"] as Nullable<UInt32>; }
            set { ManagementObject["NodeCount"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named NodeMap.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Array UInt64.<br/>
        /// </summary>
        public Nullable<UInt64>[] NodeMap
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableULongArray(ManagementObject["NodeMap"]); }
            set { ManagementObject["NodeMap"] = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SystemConfig_V2_NumaNode class.
        /// </summary>
        public SystemConfig_V2_NumaNode(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_NumaNode.
        /// </summary>
        public static IList<SystemConfig_V2_NumaNode> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_NumaNode> record_list = new List<SystemConfig_V2_NumaNode>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_NumaNode";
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
                        record_list.Add(new SystemConfig_V2_NumaNode(obj));
                    }
                }
            }
            return record_list;
        }
    }
}
