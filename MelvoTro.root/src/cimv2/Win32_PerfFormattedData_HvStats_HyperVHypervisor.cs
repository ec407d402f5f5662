using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.ComponentModel;

    /// <summary>
    ///     Class to retrieve Win32_PerfFormattedData_HvStats_HyperVHypervisor
    /// </summary>
    public class Win32_PerfFormattedData_HvStats_HyperVHypervisor
    {
        /// <summary>
        ///     Creates an instance of the Win32_PerfFormattedData_HvStats_HyperVHypervisor class.
        /// </summary>
        /// <param name="obj">The System.Management.ManagementObject that refers to an instance of the class.</param>
        public Win32_PerfFormattedData_HvStats_HyperVHypervisor(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        ///     The System.Management.ManagementObject that refers to an instance of the class.
        /// </summary>
        public ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        ///     The caption of the object. This property is inherited from CIM_PerfRawData.
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        ///     The description of the object. This property is inherited from CIM_PerfRawData.
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        ///     The Frequency_Object property indicates the frequency of the object. This is a 64-bit integer. The frequency is measured in ticks per second. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }

        /// <summary>
        ///     The frequency of the queried performance counter_\_reference time in this instance. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }

        /// <summary>
        ///     The frequency of the queried performance counter_\_100 nanoseconds in this instance. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }

        /// <summary>
        ///     The number of logical processors in the system.
        /// </summary>
        public ulong? LogicalProcessors
        {
            get
            {
                return ManagementObject["LogicalProcessors"] as ulong?;
            }
            set
            {
                ManagementObject["LogicalProcessors"] = value;
            }
        }

        /// <summary>
        ///     The number of notifications that the hypervisor is monitoring.
        /// </summary>
        public ulong? MonitoredNotifications
        {
            get
            {
                return ManagementObject["MonitoredNotifications"] as ulong?;
            }
            set
            {
                ManagementObject["MonitoredNotifications"] = value;
            }
        }

        /// <summary>
        ///     The name of the object. The class uses this value as key to uniquely identify the instance of the Hyper-V object. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        ///     The number of partitions in the system.
        /// </summary>
        public ulong? Partitions
        {
            get
            {
                return ManagementObject["Partitions"] as ulong?;
            }
            set
            {
                ManagementObject["Partitions"] = value;
            }
        }

        /// <summary>
        ///     The Timestamp_Object property indicates the time when the Win32_PerfFormattedData_HvStats_HyperVHypervisor object data was collected. It is specified as the elapsed time in 100-nanosecond intervals since January 1, 1601 that is, January 1, 1601 is stored as 0. This roll-over time for this value is more than 50,000 years. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }

        /// <summary>
        ///     The high precision time of day timestamp_\_in reference time (1 tick is 100 nanoseconds) of when the queried performance counter's raw data is captured. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }

        /// <summary>
        ///     The timestamp_\_in 100 nanosecond time of when the queried performance counter's raw data is captured. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }

        /// <summary>
        ///     The total number of pages managed by the hypervisor.
        /// </summary>
        public ulong? TotalPages
        {
            get
            {
                return ManagementObject["TotalPages"] as ulong?;
            }
            set
            {
                ManagementObject["TotalPages"] = value;
            }
        }

        /// <summary>
        ///     The total number of virtual processors in use on the system.
        /// </summary>
        public ulong? VirtualProcessors
        {
            get
            {
                return ManagementObject["VirtualProcessors"] as ulong?;
            }
            set
            {
                ManagementObject["VirtualProcessors"] = value;
            }
        }
        /// <summary>
        ///     Retrieves a collection of Win32_PerfFormattedData_HvStats_HyperVHypervisor instances from the root\cimv2 namespace.
        /// </summary>
        /// <param name="computerName">The name for the computer. If not specified then it will use the current computer.</param>
        /// <param name="filter">The WMI filter to pass to WMI to reduce the amount of data returned.</param>
        /// <param name="connectTimeout">The timeout in minutes to set on the query options.</param>
        /// <returns>The collection of Win32_PerfFormattedData_HvStats_HyperVHypervisor instances.</returns>
        public static IList<Win32_PerfFormattedData_HvStats_HyperVHypervisor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_HvStats_HyperVHypervisor> collection = new List<Win32_PerfFormattedData_HvStats_HyperVHypervisor>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query = "select * from Win32_PerfFormattedData_HvStats_HyperVHypervisor";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        collection.Add(new Win32_PerfFormattedData_HvStats_HyperVHypervisor(obj));
                    }
                }
            }

            return collection;
        }
    }
}
