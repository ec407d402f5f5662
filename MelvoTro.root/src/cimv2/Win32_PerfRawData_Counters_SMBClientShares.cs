using System;

namespace MelvoTro.root.cimv2
{
    // ================================================
    // Source WMI class: Win32_PerfRawData_Counters_SMBClientShares
    // Description: None.
    // ================================================
    /* Remote namespace: \\.\root\cimv2  */
    public class Win32_PerfRawData_Counters_SMBClientShares
    {
        
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: AvgBytesPerRead is the average number of bytes that were transferred from the server for each SMB2 READ or SMB1 READ_ANDX SMB response. 
        /// This value indicates the average amount of data that is transferred for a single-sent READ operation over this SMB connection.
        /// </summary>
        public ulong? AvgBytesPerRead {
          get { return ManagementObject["AvgBytesPerRead"] as ulong?; }
          set { ManagementObject["AvgBytesPerRead"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgBytesPerRead is the average number of bytes that were transferred from the server for each SMB2 READ or SMB1 READ_ANDX SMB response. 
        /// This value indicates the average amount of data that is transferred for a single-sent READ operation over this SMB connection.
        /// </summary>
        public uint? AvgBytesPerRead_Base {
          get { return ManagementObject["AvgBytesPerRead_Base"] as uint?; }
          set { ManagementObject["AvgBytesPerRead_Base"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: AvgBytesPerWrite is the average number of bytes that were transferred from the server for each SMB2 WRITE or SMB1 WRITE_ANDX SMB response. 
        /// This value indicates the average amount of SMB2 WRITE or SMB1 WRITE_ANDX data that is transferred for a single-sent WRITE operation over this SMB connection.
        /// </summary>
        public ulong? AvgBytesPerWrite {
          get { return ManagementObject["AvgBytesPerWrite"] as ulong?; }
          set { ManagementObject["AvgBytesPerWrite"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgBytesPerWrite is the average number of bytes that were transferred from the server for each SMB2 WRITE or SMB1 WRITE_ANDX SMB response. 
        /// This value indicates the average amount of SMB2 WRITE or SMB1 WRITE_ANDX data that is transferred for a single-sent WRITE operation over this SMB connection.
        /// </summary>
        public uint? AvgBytesPerWrite_Base {
          get { return ManagementObject["AvgBytesPerWrite_Base"] as uint?; }
          set { ManagementObject["AvgBytesPerWrite_Base"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: AvgDataBytesPerRequest is the average number of data bytes that were transferred per each read or write request. 
        /// The data bytes are actual data bytes that were transferred and the value does not include network headers. 
        /// This value indicates the average amount of data that is transferred for a single-sent READ or WRITE operation over this SMB connection.
        /// </summary>
        public ulong? AvgDataBytesPerRequest {
          get { return ManagementObject["AvgDataBytesPerRequest"] as ulong?; }
          set { ManagementObject["AvgDataBytesPerRequest"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgDataBytesPerRequest is the average number of data bytes that were transferred per each read or write request. 
        /// The data bytes are actual data bytes that were transferred and the value does not include network headers. 
        /// This value indicates the average amount of data that is transferred for a single-sent READ or WRITE operation over this SMB connection.
        /// </summary>
        public uint? AvgDataBytesPerRequest_Base {
          get { return ManagementObject["AvgDataBytesPerRequest_Base"] as uint?; }
          set { ManagementObject["AvgDataBytesPerRequest_Base"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: AvgDataQueueLength is the average number of SMB READ + SMB WRITE requests sent to the server that are waiting to be 
        /// transmitted at the time a request is sent. SMB1 multiple-command request messages are counted as one request. 
        /// This counter uses a sampling algorithm.
        /// </summary>
        public ulong? AvgDataQueueLength {
          get { return ManagementObject["AvgDataQueueLength"] as ulong?; }
          set { ManagementObject["AvgDataQueueLength"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: AvgReadQueueLength is the average number of SMB2 READ or SMB1 READ_ANDX SMB requests sent to the server that are waiting 
        /// be transmitted at the time the request is sent. SMB1 multiple-command request messages are counted as one request. 
        /// This counter uses a sampling algorithm.
        /// </summary>
        public ulong? AvgReadQueueLength {
          get { return ManagementObject["AvgReadQueueLength"] as ulong?; }
          set { ManagementObject["AvgReadQueueLength"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgsecPerDataRequest is the average number of seconds that it took to send SMB2 READ + SMB2 WRITE or SMB1 READ_ANDX + 
        /// SMB1 WRITE_ANDX requests and to receive SMB2 responses or SMB1 responses from a remote computer that also includes processing time on the server.
        /// </summary>
        public uint? AvgsecPerDataRequest {
          get { return ManagementObject["AvgsecPerDataRequest"] as uint?; }
          set { ManagementObject["AvgsecPerDataRequest"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgsecPerDataRequest is the average number of seconds that it took to send SMB2 READ + SMB2 WRITE or SMB1 READ_ANDX + 
        /// SMB1 WRITE_ANDX requests and to receive SMB2 responses or SMB1 responses from a remote computer that also includes processing time on the server.
        /// </summary>
        public uint? AvgsecPerDataRequest_Base {
          get { return ManagementObject["AvgsecPerDataRequest_Base"] as uint?; }
          set { ManagementObject["AvgsecPerDataRequest_Base"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgsecPerRead is the average number of seconds that it took to send an SMB2 READ or SMB1 READ_ANDX request over the SMB 
        /// connection and to receive a response from the remote computer, which is also includes processing time on the server.
        /// </summary>
        public uint? AvgsecPerRead {
          get { return ManagementObject["AvgsecPerRead"] as uint?; }
          set { ManagementObject["AvgsecPerRead"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgsecPerRead is the average number of seconds that it took to send an SMB2 READ or SMB1 READ_ANDX request over the SMB 
        /// connection and to receive a response from the remote computer, which is also includes processing time on the server.
        /// </summary>
        public uint? AvgsecPerRead_Base {
          get { return ManagementObject["AvgsecPerRead_Base"] as uint?; }
          set { ManagementObject["AvgsecPerRead_Base"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgsecPerWrite is the average number of seconds that it took to send an SMB2 WRITE or SMB1 WRITE_ANDX request over the 
        /// SMB connection and to receive a response from the remote computer, which is also includes processing time on the server.
        /// </summary>
        public uint? AvgsecPerWrite {
          get { return ManagementObject["AvgsecPerWrite"] as uint?; }
          set { ManagementObject["AvgsecPerWrite"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: AvgsecPerWrite is the average number of seconds that it took to send an SMB2 WRITE or SMB1 WRITE_ANDX request over the 
        /// SMB connection and to receive a response from the remote computer, which is also includes processing time on the server.
        /// </summary>
        public uint? AvgsecPerWrite_Base {
          get { return ManagementObject["AvgsecPerWrite_Base"] as uint?; }
          set { ManagementObject["AvgsecPerWrite_Base"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: AvgWriteQueueLength is the average number of SMB2 WRITE or SMB1 WRITE SMB response requests sent to the server that are 
        /// waiting to be transmitted at the time the request is sent. SMB1 multiple-command request messages are counted as one request. 
        /// This counter uses a sampling algorithm.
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
        /// Value type: UInt32
        /// Description: CreditStallsPersec is the rate at which the client deferred sending requests to the server because it did not have any 
        /// credits to send the request. It is normal for this counter to have a value greater than 0 when the maximum requests sent reaches 
        /// the MaxOutstandingSessions and MaxOutstandingRequestsPerSession value, but non-zero values can also occur if the client runs 
        /// low on credits and is waiting for the server to grant more credits. Non-zero values for this counter can impact performance.
        /// </summary>
        public uint? CreditStallsPersec {
          get { return ManagementObject["CreditStallsPersec"] as uint?; }
          set { ManagementObject["CreditStallsPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: CurrentDataQueueLength is the number of SMB READ + SMB WRITE requests sent to the server that are waiting to be transmitted 
        /// at the time the counter was queried.
        /// </summary>
        public uint? CurrentDataQueueLength {
          get { return ManagementObject["CurrentDataQueueLength"] as uint?; }
          set { ManagementObject["CurrentDataQueueLength"] = value; }
        }
        
        /// <summary>
        /// Value type: Uint64
        /// Description: DataBytesPersec is the rate at which application data bytes are transferred over the SMB connection by SMB2 READ + 
        /// SMB2 WRITE or SMB1 READ_ANDX + SMB1 WRITE_ANDX requests. The application data bytes are actual data bytes that were transferred 
        /// and the value does not include network headers.
        /// </summary>
        public ulong? DataBytesPersec {
          get { return ManagementObject["DataBytesPersec"] as ulong?; }
          set { ManagementObject["DataBytesPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: DataRequestsPersec is the rate at which SMB2 READ + SMB2 WRITE or SMB1 READ_ANDX + SMB1 WRITE_ANDX requests are transferred 
        /// over the SMB connection. SMB1 multiple command messages are counted as one request.
        /// </summary>
        public uint? DataRequestsPersec {
          get { return ManagementObject["DataRequestsPersec"] as uint?; }
          set { ManagementObject["DataRequestsPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: String
        /// Description: A textual description of the object.
        /// </summary>
        public string Description {
          get { return ManagementObject["Description"] as string; }
          set { ManagementObject["Description"] = value; }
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
        /// Value type: UInt32
        /// Description: MetadataRequestsPersec is the rate at which all metadata requests, such as CREATE and CLOSE, are transferred over the SMB connection. 
        /// Because the processing involved with metadata is different than reads or writes, this count is not included in the Data request counters.
        /// </summary>
        public uint? MetadataRequestsPersec {
          get { return ManagementObject["MetadataRequestsPersec"] as uint?; }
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
        /// Description: ReadBytesPersec is the rate at which application data bytes are read from the server, such as through SMB2 READ or SMB1 READ_ANDX SMB 
        /// requests from this client. The application bytes are actual data bytes that were transferred and the value does not include SMB2 or SMB1 network headers.
        /// </summary>
        public ulong? ReadBytesPersec {
          get { return ManagementObject["ReadBytesPersec"] as ulong?; }
          set { ManagementObject["ReadBytesPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: ReadRequestsPersec is the rate at which SMB2 READ or SMB1 READ_ANDX SMB requests are transferred over the SMB connection. 
        /// SMB1 multiple command messages are counted as one request.
        /// </summary>
        public uint? ReadRequestsPersec {
          get { return ManagementObject["ReadRequestsPersec"] as uint?; }
          set { ManagementObject["ReadRequestsPersec"] = value; }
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
        /// Description: WriteBytesPersec is the rate at which application data bytes are written to the server, such as through SMB2 WRITE or SMB1 WRITE_ANDX 
        /// SMB requests to the server. The application bytes are actual data bytes that were transferred and the value does not include SMB2 or SMB1 network headers.
        /// </summary>
        public ulong? WriteBytesPersec {
          get { return ManagementObject["WriteBytesPersec"] as ulong?; }
          set { ManagementObject["WriteBytesPersec"] = value; }
        }
        
        /// <summary>
        /// Value type: UInt32
        /// Description: WriteRequestsPersec is the rate at which SMB2 WRITE or SMB1 WRITE_ANDX SMB requests are transferred over the SMB connection. SMB1 multiple 
        /// command messages are counted as one request.
        /// </summary>
        public uint? WriteRequestsPersec {
          get { return ManagementObject["WriteRequestsPersec"] as uint?; }
          set { ManagementObject["WriteRequestsPersec"] = value; }
        }

        public Win32_PerfRawData_Counters_SMBClientShares(System.Management.ManagementObject obj)
        {
          ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Win32_PerfRawData_Counters_SMBClientShares WMI class instances
        /// </summary>
        /// <param name="computerName">Name of the computer to retrieve the collection from. Default is the localhost.</param>
        /// <param name="filter">WQL filter string to be applied to the WMI data retrieval statement</param>
        /// <param name="connectTimeout">Connection timeout value in seconds. Default value is 20.</param>
        /// <returns>Collection of Win32_PerfRawData_Counters_SMBClientShares class instances</returns>
        public static System.Collections.Generic.IList<Win32_PerfRawData_Counters_SMBClientShares> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
          var results = new System.Collections.Generic.List<Win32_PerfRawData_Counters_SMBClientShares>();
          var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
          scope.Connect();
          string wmiQuery = "select * from Win32_PerfRawData_Counters_SMBClientShares";
          if(!string.IsNullOrEmpty(filter))
            wmiQuery += " where " + filter;
          var query = new System.Management.ObjectQuery(wmiQuery);
          using (var searcher = new System.Management.ManagementObjectSearcher(scope, query) { Options = { Timeout = new System.TimeSpan(0, 0, connectTimeout) } })
          using (var collection = searcher.Get())
          {
            foreach (System.Management.ManagementObject queryObj in collection)
            {
              results.Add(new Win32_PerfRawData_Counters_SMBClientShares(queryObj));
            }
          }
          return results;
        }
    }
}
