using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_ProcNumber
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
        /// Obtains or sets the value of the property named ProcessorCount.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> ProcessorCount
        {
            get { return ManagementObject["ProcessorCount"] as Nullable<UInt32>; }
            set { ManagementObject["ProcessorCount"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named ProcessorNumber.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Array UInt32.<br/>
        /// </summary>
        public Nullable<UInt32>[] ProcessorNumber
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ProcessorNumber"]); }
            set { ManagementObject["ProcessorNumber"] = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SystemConfig_V2_ProcNumber class.
        /// </summary>
        public SystemConfig_V2_ProcNumber(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_ProcNumber.
        /// </summary>
        public static IList<SystemConfig_V2_ProcNumber> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_ProcNumber> record_list = new List<SystemConfig_V2_ProcNumber>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_ProcNumber";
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
                        record_list.Add(new SystemConfig_V2_ProcNumber(obj));
                    }
                }
            }
            return record_list;
        }
    }
}
