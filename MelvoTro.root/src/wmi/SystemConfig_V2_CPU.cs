using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class SystemConfig_V2_CPU
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Obtains or sets the value of the property named AllocationGranularity.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> AllocationGranularity
        {
            get { return ManagementObject["AllocationGranularity"] as Nullable<UInt32>; }
            set { ManagementObject["AllocationGranularity"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named ComputerName.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Array Char.<br/>
        /// </summary>
        public Nullable<char>[] ComputerName
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ComputerName"]); }
            set { ManagementObject["ComputerName"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named DomainName.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Array Char.<br/>
        /// </summary>
        public Nullable<char>[] DomainName
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DomainName"]); }
            set { ManagementObject["DomainName"] = value; }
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
        /// Obtains or sets the value of the property named HyperThreadingFlag.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> HyperThreadingFlag
        {
            get { return ManagementObject["HyperThreadingFlag"] as Nullable<UInt32>; }
            set { ManagementObject["HyperThreadingFlag"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named MemSize.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> MemSize
        {
            get { return ManagementObject["MemSize"] as Nullable<UInt32>; }
            set { ManagementObject["MemSize"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named MHz.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> MHz
        {
            get { return ManagementObject["MHz"] as Nullable<UInt32>; }
            set { ManagementObject["MHz"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named NumberOfProcessors.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> NumberOfProcessors
        {
            get { return ManagementObject["NumberOfProcessors"] as Nullable<UInt32>; }
            set { ManagementObject["NumberOfProcessors"] = value; }
        }

        /// <summary>
        /// Obtains or sets the value of the property named PageSize.<br/>
        /// <br/>
        /// Remarks:<br/>           This property is of type Nullable UInt32.<br/>
        /// </summary>
        public Nullable<UInt32> PageSize
        {
            get { return ManagementObject["PageSize"] as Nullable<UInt32>; }
            set { ManagementObject["PageSize"] = value; }
        }
        /// <summary>
        /// Initializes a new instance of the SystemConfig_V2_CPU class.
        /// </summary>
        public SystemConfig_V2_CPU(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This method enumerates instances of the class SystemConfig_V2_CPU.
        /// </summary>
        public static IList<SystemConfig_V2_CPU> GetInstances(string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            List<SystemConfig_V2_CPU> record_list = new List<SystemConfig_V2_CPU>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from SystemConfig_V2_CPU";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                record_list.Add(new SystemConfig_V2_CPU(obj));
            }
            return record_list;
        }
    }
}
