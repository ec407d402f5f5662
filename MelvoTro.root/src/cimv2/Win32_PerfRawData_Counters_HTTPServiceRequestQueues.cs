using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    ///     This class uses WMI Explorer construct to transfer data retrieved from Data from the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class.
    /// </summary>      

    public class Win32_PerfRawData_Counters_HTTPServiceRequestQueues
    {
        /// <summary>
        ///     ManagementObject hosting the retrieved property values.
        /// </summary>

        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        ///     ArrivalRate property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> ArrivalRate
        {
            get { return ManagementObject["ArrivalRate"] as Nullable<UInt64>; }
            set {ManagementObject["ArrivalRate"] = value; }
        }

        /// <summary>
        ///     CacheHitRate property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> CacheHitRate
        {
            get { return ManagementObject["CacheHitRate"] as Nullable<UInt64>; }
            set {ManagementObject["CacheHitRate"] = value; }
        }

        /// <summary>
        ///     Caption property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set {ManagementObject["Caption"] = value; }
        }

        /// <summary>
        ///     CurrentQueueSize property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt32> CurrentQueueSize
        {
            get { return ManagementObject["CurrentQueueSize"] as Nullable<UInt32>; }
            set {ManagementObject["CurrentQueueSize"] = value; }
        }

        /// <summary>
        ///     Description property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set {ManagementObject["Description"] = value; }
        }

        /// <summary>
        ///     Frequency_Object property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as Nullable<UInt64>; }
            set {ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        ///     Frequency_PerfTime property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>; }
            set {ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        ///     Frequency_Sys100NS property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>; }
            set {ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        ///     MaxQueueItemAge property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> MaxQueueItemAge
        {
            get { return ManagementObject["MaxQueueItemAge"] as Nullable<UInt64>; }
            set {ManagementObject["MaxQueueItemAge"] = value; }
        }

        /// <summary>
        ///     Name property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set {ManagementObject["Name"] = value; }
        }

        /// <summary>
        ///     RejectedRequests property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> RejectedRequests
        {
            get { return ManagementObject["RejectedRequests"] as Nullable<UInt64>; }
            set {ManagementObject["RejectedRequests"] = value; }
        }

        /// <summary>
        ///     RejectionRate property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> RejectionRate
        {
            get { return ManagementObject["RejectionRate"] as Nullable<UInt64>; }
            set {ManagementObject["RejectionRate"] = value; }
        }

        /// <summary>
        ///     Timestamp_Object property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as Nullable<UInt64>; }
            set {ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        ///     Timestamp_PerfTime property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>; }
            set {ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        ///     Timestamp_Sys100NS property of the Win32_PerfRawData_Counters_HTTPServiceRequestQueues class
        /// </summary>

        public Nullable<UInt64> Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>; }
            set {ManagementObject["Timestamp_Sys100NS"] = value; }
        }


        /// <summary>
        /// MelvoTro.root.cimv2.Win32_PerfRawData_Counters_HTTPServiceRequestQueues constructor
        /// </summary>
        
        public Win32_PerfRawData_Counters_HTTPServiceRequestQueues(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Collect a list of Win32_PerfRawData_Counters_HTTPServiceRequestQueues class object(s) and return them as a generic list.
        /// </summary>

        public static IList<Win32_PerfRawData_Counters_HTTPServiceRequestQueues> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            
            var resultCollection = new List<Win32_PerfRawData_Counters_HTTPServiceRequestQueues>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();

            //prepare the query 
            string q = @"select * from Win32_PerfRawData_Counters_HTTPServiceRequestQueues";
        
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
                        resultCollection.Add(new Win32_PerfRawData_Counters_HTTPServiceRequestQueues(managementObject));
                    }
                }
            }

            return resultCollection;
        }
    }
}
