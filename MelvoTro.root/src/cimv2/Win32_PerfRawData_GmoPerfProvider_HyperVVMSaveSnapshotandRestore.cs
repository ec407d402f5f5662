namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.ComponentModel;

    /// <summary>
    ///     Class to retrieve Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore
    /// </summary>
    public class Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore
    {
        /// <summary>
        ///     Creates an instance of the Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore class.
        /// </summary>
        /// <param name="obj">The System.Management.ManagementObject that refers to an instance of the class.</param>
        public Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore(ManagementObject obj)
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
        ///     This counter measures the total time the worker thread spent for servicing the request from parent to child or vice versa.
        /// </summary>
        public uint? OperationTime
        {
            get
            {
                return ManagementObject["OperationTime"] as uint?;
            }
            set
            {
                ManagementObject["OperationTime"] = value;
            }
        }

        /// <summary>
        ///     This counter provides the number of outstanding VM Save, VM Restore and VM Checkpoint requests tasks which gmmp worker threads are processing.
        /// </summary>
        public uint? RequestsActive
        {
            get
            {
                return ManagementObject["RequestsActive"] as uint?;
            }
            set
            {
                ManagementObject["RequestsActive"] = value;
            }
        }

        /// <summary>
        ///     This counter provides the total number of VM Save, VM Restore and VM Checkpoint requests which have been sent from parent partitions to the child partitions or vice versa.
        /// </summary>
        public uint? RequestsDispatched
        {
            get
            {
                return ManagementObject["RequestsDispatched"] as uint?;
            }
            set
            {
                ManagementObject["RequestsDispatched"] = value;
            }
        }

        /// <summary>
        ///     This counter represents the number of high priority VM Save, VM Restore and VM Checkpoint requests which are not yet serviced by the worker threads.
        /// </summary>
        public uint? RequestsHighPriority
        {
            get
            {
                return ManagementObject["RequestsHighPriority"] as uint?;
            }
            set
            {
                ManagementObject["RequestsHighPriority"] = value;
            }
        }

        /// <summary>
        ///     This counter provides the number of VM Save, VM Restore and VM Checkpoint requests completed by gmmp.
        /// </summary>
        public uint? RequestsProcessed
        {
            get
            {
                return ManagementObject["RequestsProcessed"] as uint?;
            }
            set
            {
                ManagementObject["RequestsProcessed"] = value;
            }
        }

        /// <summary>
        ///     This counter provides the number of time GMMP spawns stub threads, which will serve as client which intiates the save/restore operations or checkpoint requests.
        /// </summary>
        public uint? ThreadsSpawned
        {
            get
            {
                return ManagementObject["ThreadsSpawned"] as uint?;
            }
            set
            {
                ManagementObject["ThreadsSpawned"] = value;
            }
        }

        /// <summary>
        ///     The Timestamp_Object property indicates the time when the HyperV_SaveSnapshotandRestore object data was collected. It is specified as the elapsed time in 100-nanosecond intervals since January 1, 1601 that is, January 1, 1601 is stored as 0. This roll-over time for this value is more than 50,000 years. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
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
        ///     Retrieves a collection of Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore instances from the root\cimv2 namespace.
        /// </summary>
        /// <param name="computerName">The name for the computer. If not specified then it will use the current computer.</param>
        /// <param name="filter">The WMI filter to pass to WMI to reduce the amount of data returned.</param>
        /// <param name="connectTimeout">The timeout in minutes to set on the query options.</param>
        /// <returns>The collection of Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore instances.</returns>
        public static IList<Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore> collection = new List<Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query = "select * from Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore";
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
                        collection.Add(new Win32_PerfRawData_GmoPerfProvider_HyperVVMSaveSnapshotandRestore(obj));
                    }
                }
            }

            return collection;
        }
    }
}
