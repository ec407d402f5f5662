using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_NETCLRData_NETCLRData
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Caption: 'Caption'.<br />
        /// Description: 'Caption'.<br />
        /// Data type: string.<br />
        /// Access type: Read-only.<br />
        /// Caption.
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Caption: 'Description'.<br />
        /// Description: 'Description'.<br />
        /// Data type: string.<br />
        /// Access type: Read-only.<br />
        /// Description.
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Caption: 'Frequency_Object'.<br />
        /// Description: 'Frequency_Object'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Frequency_Object.
        /// </summary>
        public ulong? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as ulong?;
            }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Caption: 'Frequency_PerfTime'.<br />
        /// Description: 'Frequency_PerfTime'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Frequency_PerfTime.
        /// </summary>
        public ulong? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as ulong?;
            }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Caption: 'Frequency_Sys100NS'.<br />
        /// Description: 'Frequency_Sys100NS'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Frequency_Sys100NS.
        /// </summary>
        public ulong? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as ulong?;
            }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        /// Caption: 'Name'.<br />
        /// Description: 'Name'.<br />
        /// Data type: string.<br />
        /// Access type: Read-only.<br />
        /// Name.
        /// </summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Caption: 'SqlClientCurrentNumberconnectionpools'.<br />
        /// Description: 'SqlClientCurrentNumberconnectionpools'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// SqlClientCurrentNumberconnectionpools.
        /// </summary>
        public uint? SqlClientCurrentNumberconnectionpools
        {
            get
            {
                return ManagementObject["SqlClientCurrentNumberconnectionpools"] as uint?;
            }
            set { ManagementObject["SqlClientCurrentNumberconnectionpools"] = value; }
        }

        /// <summary>
        /// Caption: 'SqlClientCurrentNumberpooledandnonpooledconnections'.<br />
        /// Description: 'SqlClientCurrentNumberpooledandnonpooledconnections'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// SqlClientCurrentNumberpooledandnonpooledconnections.
        /// </summary>
        public uint? SqlClientCurrentNumberpooledandnonpooledconnections
        {
            get
            {
                return ManagementObject["SqlClientCurrentNumberpooledandnonpooledconnections"] as uint?;
            }
            set { ManagementObject["SqlClientCurrentNumberpooledandnonpooledconnections"] = value; }
        }

        /// <summary>
        /// Caption: 'SqlClientCurrentNumberpooledconnections'.<br />
        /// Description: 'SqlClientCurrentNumberpooledconnections'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// SqlClientCurrentNumberpooledconnections.
        /// </summary>
        public uint? SqlClientCurrentNumberpooledconnections
        {
            get
            {
                return ManagementObject["SqlClientCurrentNumberpooledconnections"] as uint?;
            }
            set { ManagementObject["SqlClientCurrentNumberpooledconnections"] = value; }
        }

        /// <summary>
        /// Caption: 'SqlClientPeakNumberpooledconnections'.<br />
        /// Description: 'SqlClientPeakNumberpooledconnections'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// SqlClientPeakNumberpooledconnections.
        /// </summary>
        public uint? SqlClientPeakNumberpooledconnections
        {
            get
            {
                return ManagementObject["SqlClientPeakNumberpooledconnections"] as uint?;
            }
            set { ManagementObject["SqlClientPeakNumberpooledconnections"] = value; }
        }

        /// <summary>
        /// Caption: 'SqlClientTotalNumberfailedcommands'.<br />
        /// Description: 'SqlClientTotalNumberfailedcommands'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// SqlClientTotalNumberfailedcommands.
        /// </summary>
        public uint? SqlClientTotalNumberfailedcommands
        {
            get
            {
                return ManagementObject["SqlClientTotalNumberfailedcommands"] as uint?;
            }
            set { ManagementObject["SqlClientTotalNumberfailedcommands"] = value; }
        }

        /// <summary>
        /// Caption: 'SqlClientTotalNumberfailedconnects'.<br />
        /// Description: 'SqlClientTotalNumberfailedconnects'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// SqlClientTotalNumberfailedconnects.
        /// </summary>
        public uint? SqlClientTotalNumberfailedconnects
        {
            get
            {
                return ManagementObject["SqlClientTotalNumberfailedconnects"] as uint?;
            }
            set { ManagementObject["SqlClientTotalNumberfailedconnects"] = value; }
        }

        /// <summary>
        /// Caption: 'Timestamp_Object'.<br />
        /// Description: 'Timestamp_Object'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Timestamp_Object.
        /// </summary>
        public ulong? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as ulong?;
            }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Caption: 'Timestamp_PerfTime'.<br />
        /// Description: 'Timestamp_PerfTime'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Timestamp_PerfTime.
        /// </summary>
        public ulong? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as ulong?;
            }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// Caption: 'Timestamp_Sys100NS'.<br />
        /// Description: 'Timestamp_Sys100NS'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Timestamp_Sys100NS.
        /// </summary>
        public ulong? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as ulong?;
            }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        public Win32_PerfFormattedData_NETCLRData_NETCLRData(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of Win32_PerfFormattedData_NETCLRData_NETCLRData instances found in the WMI namespace.
        /// </summary>
        /// <param name="computerName">Name of the WMI computer to connect to. Default is localhost (".")</param>
        /// <param name="filter">Condition that must be true for any returned instance</param>
        /// <param name="connectTimeout">Timeout in minutes for the WMI query. Default is 20 minutes</param>
        public static IList<Win32_PerfFormattedData_NETCLRData_NETCLRData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_NETCLRData_NETCLRData> retVal = new List<Win32_PerfFormattedData_NETCLRData_NETCLRData>();

            ManagementScope theScope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            theScope.Connect();

            string query = "select * from Win32_PerfFormattedData_NETCLRData_NETCLRData";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            ObjectQuery theQuery = new ObjectQuery(query);

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(theScope, theQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                foreach (ManagementObject searchEntry in searcher.Get())
                {
                    retVal.Add(new Win32_PerfFormattedData_NETCLRData_NETCLRData(searchEntry));
                }
            }

            return retVal;
        }
    }
}
