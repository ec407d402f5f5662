namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the Win32_PerfFormattedData_UGTHRSVC_SearchGatherer WMI class
    /// </summary>
    public class Win32_PerfFormattedData_UGTHRSVC_SearchGatherer {
        /// <summary>
        /// Management Object associated with this instance of the WMI Class
        /// </summary>
        public ManagementObject ManagementObject {get;set;}
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ActiveQueueLength"
        /// </summary>
        public uint? ActiveQueueLength
        {
            get { return ManagementObject["ActiveQueueLength"] as uint?; }
            set { ManagementObject["ActiveQueueLength"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "AdminClients"
        /// </summary>
        public uint? AdminClients
        {
            get { return ManagementObject["AdminClients"] as uint?; }
            set { ManagementObject["AdminClients"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "AllNotificationsReceived"
        /// </summary>
        public uint? AllNotificationsReceived
        {
            get { return ManagementObject["AllNotificationsReceived"] as uint?; }
            set { ManagementObject["AllNotificationsReceived"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Caption"
        /// </summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "DelayedDocuments"
        /// </summary>
        public uint? DelayedDocuments
        {
            get { return ManagementObject["DelayedDocuments"] as uint?; }
            set { ManagementObject["DelayedDocuments"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Description"
        /// </summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "DocumentEntries"
        /// </summary>
        public uint? DocumentEntries
        {
            get { return ManagementObject["DocumentEntries"] as uint?; }
            set { ManagementObject["DocumentEntries"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "DocumentsDelayedRetry"
        /// </summary>
        public uint? DocumentsDelayedRetry
        {
            get { return ManagementObject["DocumentsDelayedRetry"] as uint?; }
            set { ManagementObject["DocumentsDelayedRetry"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "DocumentsFiltered"
        /// </summary>
        public uint? DocumentsFiltered
        {
            get { return ManagementObject["DocumentsFiltered"] as uint?; }
            set { ManagementObject["DocumentsFiltered"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "DocumentsFilteredRate"
        /// </summary>
        public uint? DocumentsFilteredRate
        {
            get { return ManagementObject["DocumentsFilteredRate"] as uint?; }
            set { ManagementObject["DocumentsFilteredRate"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "DocumentsSuccessfullyFiltered"
        /// </summary>
        public uint? DocumentsSuccessfullyFiltered
        {
            get { return ManagementObject["DocumentsSuccessfullyFiltered"] as uint?; }
            set { ManagementObject["DocumentsSuccessfullyFiltered"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "DocumentsSuccessfullyFilteredRate"
        /// </summary>
        public uint? DocumentsSuccessfullyFilteredRate
        {
            get { return ManagementObject["DocumentsSuccessfullyFilteredRate"] as uint?; }
            set { ManagementObject["DocumentsSuccessfullyFilteredRate"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ExtNotificationsRate"
        /// </summary>
        public uint? ExtNotificationsRate
        {
            get { return ManagementObject["ExtNotificationsRate"] as uint?; }
            set { ManagementObject["ExtNotificationsRate"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ExtNotificationsReceived"
        /// </summary>
        public uint? ExtNotificationsReceived
        {
            get { return ManagementObject["ExtNotificationsReceived"] as uint?; }
            set { ManagementObject["ExtNotificationsReceived"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "FilteringThreads"
        /// </summary>
        public uint? FilteringThreads
        {
            get { return ManagementObject["FilteringThreads"] as uint?; }
            set { ManagementObject["FilteringThreads"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "FilterObjects"
        /// </summary>
        public uint? FilterObjects
        {
            get { return ManagementObject["FilterObjects"] as uint?; }
            set { ManagementObject["FilterObjects"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "FilterProcessCreated"
        /// </summary>
        public uint? FilterProcessCreated
        {
            get { return ManagementObject["FilterProcessCreated"] as uint?; }
            set { ManagementObject["FilterProcessCreated"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "FilterProcesses"
        /// </summary>
        public uint? FilterProcesses
        {
            get { return ManagementObject["FilterProcesses"] as uint?; }
            set { ManagementObject["FilterProcesses"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "FilterProcessesMax"
        /// </summary>
        public uint? FilterProcessesMax
        {
            get { return ManagementObject["FilterProcessesMax"] as uint?; }
            set { ManagementObject["FilterProcessesMax"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Frequency_Object"
        /// </summary>
        public ulong? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Frequency_PerfTime"
        /// </summary>
        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Frequency_Sys100NS"
        /// </summary>
        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Heartbeats"
        /// </summary>
        public uint? Heartbeats
        {
            get { return ManagementObject["Heartbeats"] as uint?; }
            set { ManagementObject["Heartbeats"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "HeartbeatsRate"
        /// </summary>
        public uint? HeartbeatsRate
        {
            get { return ManagementObject["HeartbeatsRate"] as uint?; }
            set { ManagementObject["HeartbeatsRate"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "IdleThreads"
        /// </summary>
        public uint? IdleThreads
        {
            get { return ManagementObject["IdleThreads"] as uint?; }
            set { ManagementObject["IdleThreads"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Name"
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "NotificationSources"
        /// </summary>
        public uint? NotificationSources
        {
            get { return ManagementObject["NotificationSources"] as uint?; }
            set { ManagementObject["NotificationSources"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "NotificationsRate"
        /// </summary>
        public uint? NotificationsRate
        {
            get { return ManagementObject["NotificationsRate"] as uint?; }
            set { ManagementObject["NotificationsRate"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "PerformanceLevel"
        /// </summary>
        public uint? PerformanceLevel
        {
            get { return ManagementObject["PerformanceLevel"] as uint?; }
            set { ManagementObject["PerformanceLevel"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Reasontobackoff"
        /// </summary>
        public uint? Reasontobackoff
        {
            get { return ManagementObject["Reasontobackoff"] as uint?; }
            set { ManagementObject["Reasontobackoff"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ServerObjects"
        /// </summary>
        public uint? ServerObjects
        {
            get { return ManagementObject["ServerObjects"] as uint?; }
            set { ManagementObject["ServerObjects"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ServerObjectsCreated"
        /// </summary>
        public uint? ServerObjectsCreated
        {
            get { return ManagementObject["ServerObjectsCreated"] as uint?; }
            set { ManagementObject["ServerObjectsCreated"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ServersCurrentlyUnavailable"
        /// </summary>
        public uint? ServersCurrentlyUnavailable
        {
            get { return ManagementObject["ServersCurrentlyUnavailable"] as uint?; }
            set { ManagementObject["ServersCurrentlyUnavailable"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ServersUnavailable"
        /// </summary>
        public uint? ServersUnavailable
        {
            get { return ManagementObject["ServersUnavailable"] as uint?; }
            set { ManagementObject["ServersUnavailable"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "StemmersCached"
        /// </summary>
        public uint? StemmersCached
        {
            get { return ManagementObject["StemmersCached"] as uint?; }
            set { ManagementObject["StemmersCached"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "SystemIOtrafficrate"
        /// </summary>
        public uint? SystemIOtrafficrate
        {
            get { return ManagementObject["SystemIOtrafficrate"] as uint?; }
            set { ManagementObject["SystemIOtrafficrate"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ThreadsAccessingNetwork"
        /// </summary>
        public uint? ThreadsAccessingNetwork
        {
            get { return ManagementObject["ThreadsAccessingNetwork"] as uint?; }
            set { ManagementObject["ThreadsAccessingNetwork"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Threadsblockedduetobackoff"
        /// </summary>
        public uint? Threadsblockedduetobackoff
        {
            get { return ManagementObject["Threadsblockedduetobackoff"] as uint?; }
            set { ManagementObject["Threadsblockedduetobackoff"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ThreadsInPlugins"
        /// </summary>
        public uint? ThreadsInPlugins
        {
            get { return ManagementObject["ThreadsInPlugins"] as uint?; }
            set { ManagementObject["ThreadsInPlugins"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "TimeOuts"
        /// </summary>
        public uint? TimeOuts
        {
            get { return ManagementObject["TimeOuts"] as uint?; }
            set { ManagementObject["TimeOuts"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Timestamp_Object"
        /// </summary>
        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Timestamp_PerfTime"
        /// </summary>
        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Timestamp_Sys100NS"
        /// </summary>
        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "WordBreakersCached"
        /// </summary>
        public uint? WordBreakersCached
        {
            get { return ManagementObject["WordBreakersCached"] as uint?; }
            set { ManagementObject["WordBreakersCached"] = value; }
        }

        /// <summary>
        /// Constructor to assign the management object to a new Instance of the class
        /// </summary>
        public Win32_PerfFormattedData_UGTHRSVC_SearchGatherer(ManagementObject obj)
        {
            ManagementObject = obj;
        }        

        /// <summary>
        ///  Returns a list containing all instances of this class in the given scope.
        /// </summary>
        public static IList<Win32_PerfFormattedData_UGTHRSVC_SearchGatherer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_PerfFormattedData_UGTHRSVC_SearchGatherer>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var selectQuery = "select * from Win32_PerfFormattedData_UGTHRSVC_SearchGatherer";
            if (!string.IsNullOrEmpty(filter))
            {
                selectQuery += " where " + filter;
            }

            var query = new ObjectQuery(selectQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        list.Add(new Win32_PerfFormattedData_UGTHRSVC_SearchGatherer(obj));
                    }
                }
            }

            return list;
        }
    
    }
}
