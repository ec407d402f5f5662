using System;

namespace MelvoTro.root.cimv2
{
    // ================================================
    // Source WMI class: Win32_PerfFormattedData_Counters_SMBServerSessions
    // Description: None.
    // ================================================
    /* Remote namespace: \\.\root\cimv2  */
    public class Win32_PerfFormattedData_Counters_SMBServerSessions
    {
        
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? AvgBytesPerRead {
          get { return ManagementObject["AvgBytesPerRead"] as ulong?; }
          set { ManagementObject["AvgBytesPerRead"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? AvgBytesPerWrite {
          get { return ManagementObject["AvgBytesPerWrite"] as ulong?; }
          set { ManagementObject["AvgBytesPerWrite"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? AvgDataBytesPerRequest {
          get { return ManagementObject["AvgDataBytesPerRequest"] as ulong?; }
          set { ManagementObject["AvgDataBytesPerRequest"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: The average number of SMB READ and SMB WRITE requests sent to this server that have been queued at a single point during the 
        /// interval this counter was sampled, from when the request is sent to the server and counted for how long it is queued in that state. 
        /// This counter uses a sampling algorithm. This is similar to <a href="https://msdn.microsoft.com/library/aa394292">Win32_PerfRawData_PerfNet_Server.AvgQueueLength</a>.
        /// </summary>
        public ulong? AvgDataQueueLength {
          get { return ManagementObject["AvgDataQueueLength"] as ulong?; }
          set { ManagementObject["AvgDataQueueLength"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: The average number of SMB2 READ and SMB1 READ_ANDX requests sent to this server that have been queued at a single point during the 
        /// interval that this counter was sampled, from when the request is sent to the server and counted for how long it is queued in that state. 
        /// This counter uses a sampling algorithm.
        /// </summary>
        public ulong? AvgReadQueueLength {
          get { return ManagementObject["AvgReadQueueLength"] as ulong?; }
          set { ManagementObject["AvgReadQueueLength"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: None.
        /// </summary>
        public uint? AvgsecPerDataRequest {
          get { return ManagementObject["AvgsecPerDataRequest"] as uint?; }
          set { ManagementObject["AvgsecPerDataRequest"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: None.
        /// </summary>
        public uint? AvgsecPerRead {
          get { return ManagementObject["AvgsecPerRead"] as uint?; }
          set { ManagementObject["AvgsecPerRead"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgsecPerRequest is the average number of seconds that an SMB request from this client takes to be processed on this server. 
        /// This value includes the receive time of the request on the local computer, send time of the response from the remote computer, and 
        /// the processing time of the request on this server computer.
        /// </summary>
        public uint? AvgsecPerRequest {
          get { return ManagementObject["AvgsecPerRequest"] as uint?; }
          set { ManagementObject["AvgsecPerRequest"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: None.
        /// </summary>
        public uint? AvgsecPerWrite {
          get { return ManagementObject["AvgsecPerWrite"] as uint?; }
          set { ManagementObject["AvgsecPerWrite"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: Number of all write requests that are in the queue to be written.
        /// </summary>
        public ulong? AvgWriteQueueLength {
          get { return ManagementObject["AvgWriteQueueLength"] as ulong?; }
          set { ManagementObject["AvgWriteQueueLength"] = value; }
        }
        
        /// <summary>
        /// Value type: String
        /// Description: A short textual description of the object.
        /// </summary>
        public string Caption {
          get { return ManagementObject["Caption"] as string; }
          set { ManagementObject["Caption"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: CurrentDataQueueLength is the number of SMB READ and SMB WRITE requests sent to this server that are waiting to be processed by this server 
        /// at the time the counter was queried. This server is transferring data to or from the client.
        /// </summary>
        public ulong? CurrentDataQueueLength {
          get { return ManagementObject["CurrentDataQueueLength"] as ulong?; }
          set { ManagementObject["CurrentDataQueueLength"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: CurrentDurableOpenFileCount is the number of SMB2 persistent, resilient, and durable file handle references that are currently open to 
        /// server file objects on this server computer from this client.
        /// </summary>
        public ulong? CurrentDurableOpenFileCount {
          get { return ManagementObject["CurrentDurableOpenFileCount"] as ulong?; }
          set { ManagementObject["CurrentDurableOpenFileCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: CurrentOpenFileCount is the number of SMB1 and SMB2 file handle references that are currently open to server file objects on this server computer from this client.
        /// </summary>
        public ulong? CurrentOpenFileCount {
          get { return ManagementObject["CurrentOpenFileCount"] as ulong?; }
          set { ManagementObject["CurrentOpenFileCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? CurrentPendingRequests {
          get { return ManagementObject["CurrentPendingRequests"] as ulong?; }
          set { ManagementObject["CurrentPendingRequests"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? DataBytesPersec {
          get { return ManagementObject["DataBytesPersec"] as ulong?; }
          set { ManagementObject["DataBytesPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: DataRequestsPersec is the rate at which SMB2 READ and SMB2 WRITE or SMB1 READ_ANDX and SMB1 WRITE_ANDX data requests are sent to this server. 
        /// SMB1 multiple command messages are counted as one request.
        /// </summary>
        public uint? DataRequestsPersec {
          get { return ManagementObject["DataRequestsPersec"] as uint?; }
          set { ManagementObject["DataRequestsPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: String
        /// Description: A description of the object.
        /// </summary>
        public string Description {
          get { return ManagementObject["Description"] as string; }
          set { ManagementObject["Description"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: FilesOpenedPersec is the number of file handles that this client computer establishes on this server. If the value is greater than 
        /// zero over a period of time, this indicates that this client is actively accessing this server for this period of time.
        /// </summary>
        public ulong? FilesOpenedPersec {
          get { return ManagementObject["FilesOpenedPersec"] as ulong?; }
          set { ManagementObject["FilesOpenedPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? Frequency_Object {
          get { return ManagementObject["Frequency_Object"] as ulong?; }
          set { ManagementObject["Frequency_Object"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? Frequency_PerfTime {
          get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
          set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? Frequency_Sys100NS {
          get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
          set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: MetadataRequestsPersec is the rate at which all metadata requests, such as CREATE and CLOSE, are sent to the server. Because the processing 
        /// involved with metadata is different from the processing involved with reads or writes, this count is not included in the Data request counters.
        /// </summary>
        public ulong? MetadataRequestsPersec {
          get { return ManagementObject["MetadataRequestsPersec"] as ulong?; }
          set { ManagementObject["MetadataRequestsPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: String
        /// Description: The label by which the object is known.
        /// </summary>
        public string Name {
          get { return ManagementObject["Name"] as string; }
          set { ManagementObject["Name"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: PercentPersistentHandles is the percentage that the current persistent count is of the maximum supported number of persistent handles for this file share. 
        /// Persistent handles are file handles as seen by the application that should not lose the data associated with the file if the client fails to reopen the file handle.
        /// </summary>
        public ulong? PercentPersistentHandles {
          get { return ManagementObject["PercentPersistentHandles"] as ulong?; }
          set { ManagementObject["PercentPersistentHandles"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: PercentResilientHandles is the percentage that the current resilient handle count is of the current open file counts. 
        /// Resilient handles are handles that rerecord an action to a file when a resource fails and the server does not lose the state of performed actions to the file.
        /// </summary>
        public ulong? PercentResilientHandles {
          get { return ManagementObject["PercentResilientHandles"] as ulong?; }
          set { ManagementObject["PercentResilientHandles"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? ReadBytesPersec {
          get { return ManagementObject["ReadBytesPersec"] as ulong?; }
          set { ManagementObject["ReadBytesPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: ReadRequestsPersec is the rate at which SMB READ requests are issued to the server. SMB1 multiple command messages are counted as one request.
        /// </summary>
        public uint? ReadRequestsPersec {
          get { return ManagementObject["ReadRequestsPersec"] as uint?; }
          set { ManagementObject["ReadRequestsPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: ReceivedBytesPersec is the rate at which bytes are received by this server.
        /// </summary>
        public ulong? ReceivedBytesPersec {
          get { return ManagementObject["ReceivedBytesPersec"] as ulong?; }
          set { ManagementObject["ReceivedBytesPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: RequestsPersec is the rate at which requests are received by a server. SMB multiple command messages are counted as one request.
        /// </summary>
        public ulong? RequestsPersec {
          get { return ManagementObject["RequestsPersec"] as ulong?; }
          set { ManagementObject["RequestsPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: SentBytesPersec is the number of bytes that were sent to this client in SMB2 or SMB1 responses.
        /// </summary>
        public ulong? SentBytesPersec {
          get { return ManagementObject["SentBytesPersec"] as ulong?; }
          set { ManagementObject["SentBytesPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? Timestamp_Object {
          get { return ManagementObject["Timestamp_Object"] as ulong?; }
          set { ManagementObject["Timestamp_Object"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? Timestamp_PerfTime {
          get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
          set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? Timestamp_Sys100NS {
          get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
          set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: TotalDurableHandleReopenCount is the total number of times a durable file handle was reopened due to timeout from a previous open from this client.
        /// </summary>
        public ulong? TotalDurableHandleReopenCount {
          get { return ManagementObject["TotalDurableHandleReopenCount"] as ulong?; }
          set { ManagementObject["TotalDurableHandleReopenCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: TotalFailedDurableHandleReopenCount is the number of times a durable file handle was not reopened due to timeout from a previous open from this client.
        /// </summary>
        public ulong? TotalFailedDurableHandleReopenCount {
          get { return ManagementObject["TotalFailedDurableHandleReopenCount"] as ulong?; }
          set { ManagementObject["TotalFailedDurableHandleReopenCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: TotalFailedPersistentHandleReopenCount is the number of times a persistent file handle was not reopened due to timeout from a previous open from this client.
        /// </summary>
        public ulong? TotalFailedPersistentHandleReopenCount {
          get { return ManagementObject["TotalFailedPersistentHandleReopenCount"] as ulong?; }
          set { ManagementObject["TotalFailedPersistentHandleReopenCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: TotalFailedResilientHandleReopenCount is the number of times a resilient file handle was not reopened due to timeout from a previous open from this client.
        /// </summary>
        public ulong? TotalFailedResilientHandleReopenCount {
          get { return ManagementObject["TotalFailedResilientHandleReopenCount"] as ulong?; }
          set { ManagementObject["TotalFailedResilientHandleReopenCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: TotalFileOpenCount is the total number of file handles that this client has established on this server.
        /// </summary>
        public ulong? TotalFileOpenCount {
          get { return ManagementObject["TotalFileOpenCount"] as ulong?; }
          set { ManagementObject["TotalFileOpenCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: TotalPersistentHandleReopenCount is the total number of times a persistent handle was reopened due to timeout from a previous open from this client.
        /// </summary>
        public ulong? TotalPersistentHandleReopenCount {
          get { return ManagementObject["TotalPersistentHandleReopenCount"] as ulong?; }
          set { ManagementObject["TotalPersistentHandleReopenCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: TotalResilientHandleReopenCount is the total number of times a resilient file handle was reopened due to timeout from a previous open from this client.
        /// </summary>
        public ulong? TotalResilientHandleReopenCount {
          get { return ManagementObject["TotalResilientHandleReopenCount"] as ulong?; }
          set { ManagementObject["TotalResilientHandleReopenCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? TransferredBytesPersec {
          get { return ManagementObject["TransferredBytesPersec"] as ulong?; }
          set { ManagementObject["TransferredBytesPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? TreeConnectCount {
          get { return ManagementObject["TreeConnectCount"] as ulong?; }
          set { ManagementObject["TreeConnectCount"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: None.
        /// </summary>
        public ulong? WriteBytesPersec {
          get { return ManagementObject["WriteBytesPersec"] as ulong?; }
          set { ManagementObject["WriteBytesPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: WriteRequestsPersec is the rate at which SMB WRITE requests to the server occur. SMB1 multiple command messages are counted as one request.
        /// </summary>
        public uint? WriteRequestsPersec {
          get { return ManagementObject["WriteRequestsPersec"] as uint?; }
          set { ManagementObject["WriteRequestsPersec"] = value; }
        }

        public Win32_PerfFormattedData_Counters_SMBServerSessions(System.Management.ManagementObject obj)
        {
          ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Win32_PerfFormattedData_Counters_SMBServerSessions WMI class instances
        /// </summary>
        /// <param name="computerName">Name of the computer to retrieve the collection from. Default is the localhost.</param>
        /// <param name="filter">WQL filter string to be applied to the WMI data retrieval statement</param>
        /// <param name="connectTimeout">Connection timeout value in seconds. Default value is 20.</param>
        /// <returns>Collection of Win32_PerfFormattedData_Counters_SMBServerSessions class instances</returns>
        public static System.Collections.Generic.IList<Win32_PerfFormattedData_Counters_SMBServerSessions> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
          var results = new System.Collections.Generic.List<Win32_PerfFormattedData_Counters_SMBServerSessions>();
          var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
          scope.Connect();
          string wmiQuery = "select * from Win32_PerfFormattedData_Counters_SMBServerSessions";
          if(!string.IsNullOrEmpty(filter))
            wmiQuery += " where " + filter;
          var query = new System.Management.ObjectQuery(wmiQuery);
          var searcher = new System.Management.ManagementObjectSearcher(scope, query) { Options = { Timeout = new System.TimeSpan(0, 0, connectTimeout) } };
          foreach (System.Management.ManagementObject queryObj in searcher.Get())
          {
            results.Add(new Win32_PerfFormattedData_Counters_SMBServerSessions(queryObj));
          }
          return results;
        }
    }
}
