namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_ASPNET_ASPNET
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Number of times that the application has been restarted.
        /// </summary>
        public System.Nullable<uint> ApplicationRestarts
        {
            get { return ManagementObject["ApplicationRestarts"] as System.Nullable<uint>; }
            set { ManagementObject["ApplicationRestarts"] = value; }
        }

        /// <summary>
        /// Number of application domains running on the computer.
        /// </summary>
        public System.Nullable<uint> ApplicationsRunning
        {
            get { return ManagementObject["ApplicationsRunning"] as System.Nullable<uint>; }
            set { ManagementObject["ApplicationsRunning"] = value; }
        }

        /// <summary>
        /// Audit failure events raised.
        /// </summary>
        public System.Nullable<uint> AuditFailureEventsRaised
        {
            get { return ManagementObject["AuditFailureEventsRaised"] as System.Nullable<uint>; }
            set { ManagementObject["AuditFailureEventsRaised"] = value; }
        }

        /// <summary>
        /// Audit success events raised.
        /// </summary>
        public System.Nullable<uint> AuditSuccessEventsRaised
        {
            get { return ManagementObject["AuditSuccessEventsRaised"] as System.Nullable<uint>; }
            set { ManagementObject["AuditSuccessEventsRaised"] = value; }
        }

        /// <summary>
        /// Short description of the object — a one-line string.
        /// </summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Description of the object.
        /// </summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Application error events raised.
        /// </summary>
        public System.Nullable<uint> ErrorEventsRaised
        {
            get { return ManagementObject["ErrorEventsRaised"] as System.Nullable<uint>; }
            set { ManagementObject["ErrorEventsRaised"] = value; }
        }

        /// <summary>
        /// Frequency of the object counter.
        /// </summary>
        public System.Nullable<ulong> Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Timer frequency.
        /// </summary>
        public System.Nullable<ulong> Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Frequency of the 100NS counter.
        /// </summary>
        public System.Nullable<ulong> Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        /// Infrastructure error events raised.
        /// </summary>
        public System.Nullable<uint> InfrastructureErrorEventsRaised
        {
            get { return ManagementObject["InfrastructureErrorEventsRaised"] as System.Nullable<uint>; }
            set { ManagementObject["InfrastructureErrorEventsRaised"] = value; }
        }

        /// <summary>
        /// Label or identifier of the object.
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Request error events raised.
        /// </summary>
        public System.Nullable<uint> RequestErrorEventsRaised
        {
            get { return ManagementObject["RequestErrorEventsRaised"] as System.Nullable<uint>; }
            set { ManagementObject["RequestErrorEventsRaised"] = value; }
        }

        /// <summary>
        /// Number of milliseconds taken to execute the most recently completed request.
        /// </summary>
        public System.Nullable<uint> RequestExecutionTime
        {
            get { return ManagementObject["RequestExecutionTime"] as System.Nullable<uint>; }
            set { ManagementObject["RequestExecutionTime"] = value; }
        }

        /// <summary>
        /// Number of requests currently executing.
        /// </summary>
        public System.Nullable<uint> RequestsCurrent
        {
            get { return ManagementObject["RequestsCurrent"] as System.Nullable<uint>; }
            set { ManagementObject["RequestsCurrent"] = value; }
        }

        /// <summary>
        /// Number of requests that could not be completed because client disconnected.
        /// </summary>
        public System.Nullable<uint> RequestsDisconnected
        {
            get { return ManagementObject["RequestsDisconnected"] as System.Nullable<uint>; }
            set { ManagementObject["RequestsDisconnected"] = value; }
        }

        /// <summary>
        /// Number of requests waiting to be handled by the native HTTP module.
        /// </summary>
        public System.Nullable<uint> RequestsInNativeQueue
        {
            get { return ManagementObject["RequestsInNativeQueue"] as System.Nullable<uint>; }
            set { ManagementObject["RequestsInNativeQueue"] = value; }
        }

        /// <summary>
        /// Number of requests currently queued.
        /// </summary>
        public System.Nullable<uint> RequestsQueued
        {
            get { return ManagementObject["RequestsQueued"] as System.Nullable<uint>; }
            set { ManagementObject["RequestsQueued"] = value; }
        }

        /// <summary>
        /// Number of requests that could not be queued.
        /// </summary>
        public System.Nullable<uint> RequestsRejected
        {
            get { return ManagementObject["RequestsRejected"] as System.Nullable<uint>; }
            set { ManagementObject["RequestsRejected"] = value; }
        }

        /// <summary>
        /// Number of milliseconds the most recently processed request spent waiting in the queue.
        /// </summary>
        public System.Nullable<uint> RequestWaitTime
        {
            get { return ManagementObject["RequestWaitTime"] as System.Nullable<uint>; }
            set { ManagementObject["RequestWaitTime"] = value; }
        }

        /// <summary>
        /// Number of sessions for which the state server discarded session state.
        /// </summary>
        public System.Nullable<uint> StateServerSessionsAbandoned
        {
            get { return ManagementObject["StateServerSessionsAbandoned"] as System.Nullable<uint>; }
            set { ManagementObject["StateServerSessionsAbandoned"] = value; }
        }

        /// <summary>
        /// Number of sessions currently using the state server.
        /// </summary>
        public System.Nullable<uint> StateServerSessionsActive
        {
            get { return ManagementObject["StateServerSessionsActive"] as System.Nullable<uint>; }
            set { ManagementObject["StateServerSessionsActive"] = value; }
        }

        /// <summary>
        /// Number of sessions for which lost connections with state server.
        /// </summary>
        public System.Nullable<uint> StateServerSessionsTimedOut
        {
            get { return ManagementObject["StateServerSessionsTimedOut"] as System.Nullable<uint>; }
            set { ManagementObject["StateServerSessionsTimedOut"] = value; }
        }

        /// <summary>
        /// Total number of sessions that used the state server.
        /// </summary>
        public System.Nullable<uint> StateServerSessionsTotal
        {
            get { return ManagementObject["StateServerSessionsTotal"] as System.Nullable<uint>; }
            set { ManagementObject["StateServerSessionsTotal"] = value; }
        }

        public System.Nullable<ulong> Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Timer ticks.
        /// </summary>
        public System.Nullable<ulong> Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// 100NS timer ticks.
        /// </summary>
        public System.Nullable<ulong> Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        /// <summary>
        /// Number of worker processes currently running.
        /// </summary>
        public System.Nullable<uint> WorkerProcessesRunning
        {
            get { return ManagementObject["WorkerProcessesRunning"] as System.Nullable<uint>; }
            set { ManagementObject["WorkerProcessesRunning"] = value; }
        }

        /// <summary>
        /// Number times the worker process for the application pool was restarted.
        /// </summary>
        public System.Nullable<uint> WorkerProcessRestarts
        {
            get { return ManagementObject["WorkerProcessRestarts"] as System.Nullable<uint>; }
            set { ManagementObject["WorkerProcessRestarts"] = value; }
        }

        public Win32_PerfRawData_ASPNET_ASPNET(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<Win32_PerfRawData_ASPNET_ASPNET> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Win32_PerfRawData_ASPNET_ASPNET> list = new System.Collections.Generic.List<Win32_PerfRawData_ASPNET_ASPNET>();
            
            System.Management.ManagementScope scope = new System.Management.ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            string wql = "select * from Win32_PerfRawData_ASPNET_ASPNET";
            if (!string.IsNullOrEmpty(filter))
                wql += " where " + filter;

            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wql);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in results)
                    {
                        list.Add(new Win32_PerfRawData_ASPNET_ASPNET(obj));
                    }
                }
            }

            return list;
        }
    }
}
