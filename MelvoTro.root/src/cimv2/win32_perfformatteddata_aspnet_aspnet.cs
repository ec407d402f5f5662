namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Type definition for Win32_PerfFormattedData_ASPNET_ASPNET Class ///
    /// </summary>
    public class Win32_PerfFormattedData_ASPNET_ASPNET
    {
        
        /// <summary>WMI ManagementObject</summary>
        public ManagementObject ManagementObject { get; set; }
        
        #region Property Definitions
        ///<Summary> Value From Property : ApplicationRestarts </Summary>
        public uint? ApplicationRestarts
        {
            get { return ManagementObject["ApplicationRestarts"] as uint?; }
            set { ManagementObject["ApplicationRestarts"] = value; }
        }
        ///<Summary> Value From Property : ApplicationsRunning </Summary>
        public uint? ApplicationsRunning
        {
            get { return ManagementObject["ApplicationsRunning"] as uint?; }
            set { ManagementObject["ApplicationsRunning"] = value; }
        }
        ///<Summary> Value From Property : AuditFailureEventsRaised </Summary>
        public uint? AuditFailureEventsRaised
        {
            get { return ManagementObject["AuditFailureEventsRaised"] as uint?; }
            set { ManagementObject["AuditFailureEventsRaised"] = value; }
        }
        ///<Summary> Value From Property : AuditSuccessEventsRaised </Summary>
        public uint? AuditSuccessEventsRaised
        {
            get { return ManagementObject["AuditSuccessEventsRaised"] as uint?; }
            set { ManagementObject["AuditSuccessEventsRaised"] = value; }
        }
        ///<Summary> Value From Property : Caption </Summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        ///<Summary> Value From Property : Description </Summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        ///<Summary> Value From Property : ErrorEventsRaised </Summary>
        public uint? ErrorEventsRaised
        {
            get { return ManagementObject["ErrorEventsRaised"] as uint?; }
            set { ManagementObject["ErrorEventsRaised"] = value; }
        }
        ///<Summary> Value From Property : Frequency_Object </Summary>
        public ulong? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        ///<Summary> Value From Property : Frequency_PerfTime </Summary>
        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        ///<Summary> Value From Property : Frequency_Sys100NS </Summary>
        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        ///<Summary> Value From Property : InfrastructureErrorEventsRaised </Summary>
        public uint? InfrastructureErrorEventsRaised
        {
            get { return ManagementObject["InfrastructureErrorEventsRaised"] as uint?; }
            set { ManagementObject["InfrastructureErrorEventsRaised"] = value; }
        }
        ///<Summary> Value From Property : Name </Summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        ///<Summary> Value From Property : RequestErrorEventsRaised </Summary>
        public uint? RequestErrorEventsRaised
        {
            get { return ManagementObject["RequestErrorEventsRaised"] as uint?; }
            set { ManagementObject["RequestErrorEventsRaised"] = value; }
        }
        ///<Summary> Value From Property : RequestExecutionTime </Summary>
        public uint? RequestExecutionTime
        {
            get { return ManagementObject["RequestExecutionTime"] as uint?; }
            set { ManagementObject["RequestExecutionTime"] = value; }
        }
        ///<Summary> Value From Property : RequestsCurrent </Summary>
        public uint? RequestsCurrent
        {
            get { return ManagementObject["RequestsCurrent"] as uint?; }
            set { ManagementObject["RequestsCurrent"] = value; }
        }
        ///<Summary> Value From Property : RequestsDisconnected </Summary>
        public uint? RequestsDisconnected
        {
            get { return ManagementObject["RequestsDisconnected"] as uint?; }
            set { ManagementObject["RequestsDisconnected"] = value; }
        }
        ///<Summary> Value From Property : RequestsInNativeQueue </Summary>
        public uint? RequestsInNativeQueue
        {
            get { return ManagementObject["RequestsInNativeQueue"] as uint?; }
            set { ManagementObject["RequestsInNativeQueue"] = value; }
        }
        ///<Summary> Value From Property : RequestsQueued </Summary>
        public uint? RequestsQueued
        {
            get { return ManagementObject["RequestsQueued"] as uint?; }
            set { ManagementObject["RequestsQueued"] = value; }
        }
        ///<Summary> Value From Property : RequestsRejected </Summary>
        public uint? RequestsRejected
        {
            get { return ManagementObject["RequestsRejected"] as uint?; }
            set { ManagementObject["RequestsRejected"] = value; }
        }
        ///<Summary> Value From Property : RequestWaitTime </Summary>
        public uint? RequestWaitTime
        {
            get { return ManagementObject["RequestWaitTime"] as uint?; }
            set { ManagementObject["RequestWaitTime"] = value; }
        }
        ///<Summary> Value From Property : StateServerSessionsAbandoned </Summary>
        public uint? StateServerSessionsAbandoned
        {
            get { return ManagementObject["StateServerSessionsAbandoned"] as uint?; }
            set { ManagementObject["StateServerSessionsAbandoned"] = value; }
        }
        ///<Summary> Value From Property : StateServerSessionsActive </Summary>
        public uint? StateServerSessionsActive
        {
            get { return ManagementObject["StateServerSessionsActive"] as uint?; }
            set { ManagementObject["StateServerSessionsActive"] = value; }
        }
        ///<Summary> Value From Property : StateServerSessionsTimedOut </Summary>
        public uint? StateServerSessionsTimedOut
        {
            get { return ManagementObject["StateServerSessionsTimedOut"] as uint?; }
            set { ManagementObject["StateServerSessionsTimedOut"] = value; }
        }
        ///<Summary> Value From Property : StateServerSessionsTotal </Summary>
        public uint? StateServerSessionsTotal
        {
            get { return ManagementObject["StateServerSessionsTotal"] as uint?; }
            set { ManagementObject["StateServerSessionsTotal"] = value; }
        }
        ///<Summary> Value From Property : Timestamp_Object </Summary>
        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        ///<Summary> Value From Property : Timestamp_PerfTime </Summary>
        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        ///<Summary> Value From Property : Timestamp_Sys100NS </Summary>
        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        ///<Summary> Value From Property : WorkerProcessesRunning </Summary>
        public uint? WorkerProcessesRunning
        {
            get { return ManagementObject["WorkerProcessesRunning"] as uint?; }
            set { ManagementObject["WorkerProcessesRunning"] = value; }
        }
        ///<Summary> Value From Property : WorkerProcessRestarts </Summary>
        public uint? WorkerProcessRestarts
        {
            get { return ManagementObject["WorkerProcessRestarts"] as uint?; }
            set { ManagementObject["WorkerProcessRestarts"] = value; }
        }
        #endregion
        #region Constructor, Init Functions
        /// <summary>Constructor to instantiate the WMI Object which is passed as parameter</summary>
        public Win32_PerfFormattedData_ASPNET_ASPNET(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion
        #region Load Methods

        /// <summary>
        /// Function to Get All Instances of the WMI Class. The result will be IList and each item in the list will be Win32_PerfFormattedData_ASPNET_ASPNET instance. this method does not give you Status Code .. Just Instances ( or Empty List if no instance is there)
        /// The Following Options avaialble
        /// 1. computerName {default = "." }
        /// 2. query for filtering the result set {default = ""}
        /// 3. connectTimeout { default is 20 minutes }
        ///</summary>
        public static IList<Win32_PerfFormattedData_ASPNET_ASPNET> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var col = new List<Win32_PerfFormattedData_ASPNET_ASPNET>();
            
            var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            mgmtScope.Connect();

            string qry = "select * from Win32_PerfFormattedData_ASPNET_ASPNET";
            if (!string.IsNullOrEmpty(filter))
            {
                qry = qry + " where " + filter;
            }
            
            var objectQuery = new ObjectQuery(qry);


            using (var searcher = new ManagementObjectSearcher(mgmtScope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        col.Add(new Win32_PerfFormattedData_ASPNET_ASPNET(obj));
                    }
                }
            }
            return col;

        }

        
        #endregion
    }
}
