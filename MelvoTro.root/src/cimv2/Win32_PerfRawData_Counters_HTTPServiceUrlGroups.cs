using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    ///     This class uses WMI Explorer construct to transfer data retrieved from Data from the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class.
    /// </summary>      

    public class Win32_PerfRawData_Counters_HTTPServiceUrlGroups
    {
        /// <summary>
        ///     ManagementObject hosting the retrieved property values.
        /// </summary>

        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        ///     AllRequests property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt32> AllRequests
        {
            get { return ManagementObject["AllRequests"] as Nullable<UInt32>; }
            set {ManagementObject["AllRequests"] = value; }
        }

        /// <summary>
        ///     BytesReceivedRate property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt64> BytesReceivedRate
        {
            get { return ManagementObject["BytesReceivedRate"] as Nullable<UInt64>; }
            set {ManagementObject["BytesReceivedRate"] = value; }
        }

        /// <summary>
        ///     BytesSentRate property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt64> BytesSentRate
        {
            get { return ManagementObject["BytesSentRate"] as Nullable<UInt64>; }
            set {ManagementObject["BytesSentRate"] = value; }
        }

        /// <summary>
        ///     BytesTransferredRate property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt64> BytesTransferredRate
        {
            get { return ManagementObject["BytesTransferredRate"] as Nullable<UInt64>; }
            set {ManagementObject["BytesTransferredRate"] = value; }
        }

        /// <summary>
        ///     Caption property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set {ManagementObject["Caption"] = value; }
        }

        /// <summary>
        ///     ConnectionAttempts property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt32> ConnectionAttempts
        {
            get { return ManagementObject["ConnectionAttempts"] as Nullable<UInt32>; }
            set {ManagementObject["ConnectionAttempts"] = value; }
        }

        /// <summary>
        ///     CurrentConnections property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt32> CurrentConnections
        {
            get { return ManagementObject["CurrentConnections"] as Nullable<UInt32>; }
            set {ManagementObject["CurrentConnections"] = value; }
        }

        /// <summary>
        ///     Description property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set {ManagementObject["Description"] = value; }
        }

        /// <summary>
        ///     Frequency_Object property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt64> Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as Nullable<UInt64>; }
            set {ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        ///     Frequency_PerfTime property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt64> Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>; }
            set {ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        ///     Frequency_Sys100NS property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt64> Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>; }
            set {ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        ///     GetRequests property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt32> GetRequests
        {
            get { return ManagementObject["GetRequests"] as Nullable<UInt32>; }
            set {ManagementObject["GetRequests"] = value; }
        }

        /// <summary>
        ///     HeadRequests property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt32> HeadRequests
        {
            get { return ManagementObject["HeadRequests"] as Nullable<UInt32>; }
            set {ManagementObject["HeadRequests"] = value; }
        }

        /// <summary>
        ///     MaxConnections property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt32> MaxConnections
        {
            get { return ManagementObject["MaxConnections"] as Nullable<UInt32>; }
            set {ManagementObject["MaxConnections"] = value; }
        }

        /// <summary>
        ///     Name property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set {ManagementObject["Name"] = value; }
        }

        /// <summary>
        ///     Timestamp_Object property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt64> Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as Nullable<UInt64>; }
            set {ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        ///     Timestamp_PerfTime property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt64> Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>; }
            set {ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        ///     Timestamp_Sys100NS property of the Win32_PerfRawData_Counters_HTTPServiceUrlGroups class
        /// </summary>

        public Nullable<UInt64> Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>; }
            set {ManagementObject["Timestamp_Sys100NS"] = value; }
        }


        /// <summary>
        /// MelvoTro.root.cimv2.Win32_PerfRawData_Counters_HTTPServiceUrlGroups constructor
        /// </summary>
        
        public Win32_PerfRawData_Counters_HTTPServiceUrlGroups(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Collect a list of Win32_PerfRawData_Counters_HTTPServiceUrlGroups class object(s) and return them as a generic list.
        /// </summary>

        public static IList<Win32_PerfRawData_Counters_HTTPServiceUrlGroups> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            
            var resultCollection = new List<Win32_PerfRawData_Counters_HTTPServiceUrlGroups>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();

            //prepare the query 
            string q = @"select * from Win32_PerfRawData_Counters_HTTPServiceUrlGroups";
        
            if (!string.IsNullOrEmpty(filter))
            {
                q = q + " where " + filter;
            }

            var objectQuery = new ObjectQuery(q);
            using (var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Execute the query and add the query results to the generic list.

                using (var managementObjects = managementObjectSearcher.Get())
                {
                    foreach (ManagementObject managementObject in managementObjects)
                    {
                        resultCollection.Add(new Win32_PerfRawData_Counters_HTTPServiceUrlGroups(managementObject));
                    }
                }
            }

            return resultCollection;
        }
    }
}
