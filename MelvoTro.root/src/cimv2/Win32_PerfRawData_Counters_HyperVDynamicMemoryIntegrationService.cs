using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    ///     This class uses WMI Explorer construct to transfer data retrieved from Data from the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class.
    /// </summary>      

    public class Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService
    {
        /// <summary>
        ///     ManagementObject hosting the retrieved property values.
        /// </summary>

        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        ///     Caption property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set {ManagementObject["Caption"] = value; }
        }

        /// <summary>
        ///     Description property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set {ManagementObject["Description"] = value; }
        }

        /// <summary>
        ///     Frequency_Object property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public Nullable<UInt64> Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as Nullable<UInt64>; }
            set {ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        ///     Frequency_PerfTime property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public Nullable<UInt64> Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>; }
            set {ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        ///     Frequency_Sys100NS property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public Nullable<UInt64> Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>; }
            set {ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        ///     MaximumMemoryMbytes property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public Nullable<UInt64> MaximumMemoryMbytes
        {
            get { return ManagementObject["MaximumMemoryMbytes"] as Nullable<UInt64>; }
            set {ManagementObject["MaximumMemoryMbytes"] = value; }
        }

        /// <summary>
        ///     Name property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set {ManagementObject["Name"] = value; }
        }

        /// <summary>
        ///     Timestamp_Object property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public Nullable<UInt64> Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as Nullable<UInt64>; }
            set {ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        ///     Timestamp_PerfTime property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public Nullable<UInt64> Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>; }
            set {ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        ///     Timestamp_Sys100NS property of the Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class
        /// </summary>

        public Nullable<UInt64> Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>; }
            set {ManagementObject["Timestamp_Sys100NS"] = value; }
        }


        /// <summary>
        /// MelvoTro.root.cimv2.Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService constructor
        /// </summary>
        
        public Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Collect a list of Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService class object(s) and return them as a generic list.
        /// </summary>

        public static IList<Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            
            var resultCollection = new List<Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();

            //prepare the query 
            string q = @"select * from Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService";
        
            if (!string.IsNullOrEmpty(filter))
            {
                q = q + " where " + filter;
            }

            var objectQuery = new ObjectQuery(q);
            using (var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Execute the query and add the query results to the generic list.

                using (var managementObjectCollection = managementObjectSearcher.Get())
                {
                    foreach (ManagementObject managementObject in managementObjectCollection)
                    {
                        resultCollection.Add(new Win32_PerfRawData_Counters_HyperVDynamicMemoryIntegrationService(managementObject));
                    }
                }
            }

            return resultCollection;
        }
    }
}
