/*
 * Wraps one WMI performance record for a Hyper-V virtual switch port and lets callers list such
 * records from the local or a remote machine. GetInstances connects to the root\cimv2 namespace
 * and runs a select over the class. A caller-supplied condition can narrow it, and each returned
 * object is wrapped. Every typed property then reads or writes one named value of the wrapped
 * ManagementObject, which is the only state a wrapper holds. Counters come back as nullable 64-bit
 * unsigned values and text fields as strings.
 */
namespace MelvoTro.root.cimv2 {

  public class Win32_PerfFormattedData_NvspPortStats_HyperVVirtualSwitchPort {

    /// <summary>
    /// Every property indexes into this object, so it must be set before any of them is used; if it
    /// is null, each getter and setter throws NullReferenceException. It can be swapped after
    /// construction, and the properties then read the new object.
    /// </summary>
    public System.Management.ManagementObject ManagementObject { get; set; }
    
    public ulong? BroadcastPacketsReceivedPersec {
      // The "as ulong?" cast gives a value only when the stored value is a boxed ulong. An absent
      // value, or one boxed as another integer type, reads as null instead of throwing, so callers
      // must treat null as "no reading".
      get { return ManagementObject["BroadcastPacketsReceivedPersec"] as ulong?; }
      // Assigning changes only the in-memory copy held by the wrapped object; this class never
      // calls Put, so nothing is written back to WMI here.
      set { ManagementObject["BroadcastPacketsReceivedPersec"] = value; }
    }

    public ulong? BroadcastPacketsSentPersec {
      get { return ManagementObject["BroadcastPacketsSentPersec"] as ulong?; }
      set { ManagementObject["BroadcastPacketsSentPersec"] = value; }
    }

    public ulong? BytesPersec {
      get { return ManagementObject["BytesPersec"] as ulong?; }
      set { ManagementObject["BytesPersec"] = value; }
    }

    public ulong? BytesReceivedPersec {
      get { return ManagementObject["BytesReceivedPersec"] as ulong?; }
      set { ManagementObject["BytesReceivedPersec"] = value; }
    }

    public ulong? BytesSentPersec {
      get { return ManagementObject["BytesSentPersec"] as ulong?; }
      set { ManagementObject["BytesSentPersec"] = value; }
    }

    public string Caption {
      get { return ManagementObject["Caption"] as string; }
      set { ManagementObject["Caption"] = value; }
    }

    public string Description {
      get { return ManagementObject["Description"] as string; }
      set { ManagementObject["Description"] = value; }
    }

    public ulong? DirectedPacketsReceivedPersec {
      get { return ManagementObject["DirectedPacketsReceivedPersec"] as ulong?; }
      set { ManagementObject["DirectedPacketsReceivedPersec"] = value; }
    }

    public ulong? DirectedPacketsSentPersec {
      get { return ManagementObject["DirectedPacketsSentPersec"] as ulong?; }
      set { ManagementObject["DirectedPacketsSentPersec"] = value; }
    }

    public ulong? DroppedPacketsIncomingPersec {
      get { return ManagementObject["DroppedPacketsIncomingPersec"] as ulong?; }
      set { ManagementObject["DroppedPacketsIncomingPersec"] = value; }
    }

    public ulong? DroppedPacketsOutgoingPersec {
      get { return ManagementObject["DroppedPacketsOutgoingPersec"] as ulong?; }
      set { ManagementObject["DroppedPacketsOutgoingPersec"] = value; }
    }

    public ulong? ExtensionsDroppedPacketsIncomingPersec {
      get { return ManagementObject["ExtensionsDroppedPacketsIncomingPersec"] as ulong?; }
      set { ManagementObject["ExtensionsDroppedPacketsIncomingPersec"] = value; }
    }

    public ulong? ExtensionsDroppedPacketsOutgoingPersec {
      get { return ManagementObject["ExtensionsDroppedPacketsOutgoingPersec"] as ulong?; }
      set { ManagementObject["ExtensionsDroppedPacketsOutgoingPersec"] = value; }
    }

    /// <summary>
    /// Frequency and timestamp values are read exactly like the counters; this class does no
    /// conversion between them.
    /// </summary>
    public ulong? Frequency_Object {
      get { return ManagementObject["Frequency_Object"] as ulong?; }
      set { ManagementObject["Frequency_Object"] = value; }
    }

    public ulong? Frequency_PerfTime {
      get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
      set { ManagementObject["Frequency_PerfTime"] = value; }
    }

    public ulong? Frequency_Sys100NS {
      get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
      set { ManagementObject["Frequency_Sys100NS"] = value; }
    }

    public ulong? IPsecoffloadBytesReceivePersec {
      get { return ManagementObject["IPsecoffloadBytesReceivePersec"] as ulong?; }
      set { ManagementObject["IPsecoffloadBytesReceivePersec"] = value; }
    }

    public ulong? IPsecoffloadBytesSentPersec {
      get { return ManagementObject["IPsecoffloadBytesSentPersec"] as ulong?; }
      set { ManagementObject["IPsecoffloadBytesSentPersec"] = value; }
    }

    public ulong? IPsecSAsOffloaded {
      get { return ManagementObject["IPsecSAsOffloaded"] as ulong?; }
      set { ManagementObject["IPsecSAsOffloaded"] = value; }
    }

    public ulong? MulticastPacketsReceivedPersec {
      get { return ManagementObject["MulticastPacketsReceivedPersec"] as ulong?; }
      set { ManagementObject["MulticastPacketsReceivedPersec"] = value; }
    }

    public ulong? MulticastPacketsSentPersec {
      get { return ManagementObject["MulticastPacketsSentPersec"] as ulong?; }
      set { ManagementObject["MulticastPacketsSentPersec"] = value; }
    }

    public string Name {
      get { return ManagementObject["Name"] as string; }
      set { ManagementObject["Name"] = value; }
    }

    public ulong? PacketsPersec {
      get { return ManagementObject["PacketsPersec"] as ulong?; }
      set { ManagementObject["PacketsPersec"] = value; }
    }

    public ulong? PacketsReceivedPersec {
      get { return ManagementObject["PacketsReceivedPersec"] as ulong?; }
      set { ManagementObject["PacketsReceivedPersec"] = value; }
    }

    public ulong? PacketsSentPersec {
      get { return ManagementObject["PacketsSentPersec"] as ulong?; }
      set { ManagementObject["PacketsSentPersec"] = value; }
    }

    public ulong? Timestamp_Object {
      get { return ManagementObject["Timestamp_Object"] as ulong?; }
      set { ManagementObject["Timestamp_Object"] = value; }
    }

    public ulong? Timestamp_PerfTime {
      get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
      set { ManagementObject["Timestamp_PerfTime"] = value; }
    }

    public ulong? Timestamp_Sys100NS {
      get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
      set { ManagementObject["Timestamp_Sys100NS"] = value; }
    }

    /// <summary>
    /// The object is stored without any check, so a null argument only fails later, at the first
    /// property access.
    /// </summary>
    public Win32_PerfFormattedData_NvspPortStats_HyperVVirtualSwitchPort(System.Management.ManagementObject obj) {
      ManagementObject = obj;

    }

    /// <summary>
    /// Get instances of the WMI class.
    /// </summary>
    /// <returns>A collection of WMI objects.</returns>
    public static System.Collections.Generic.IList<Win32_PerfFormattedData_NvspPortStats_HyperVVirtualSwitchPort> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      // Returned as built, so a query that matches nothing yields an empty list, not null.
      var enumList = new System.Collections.Generic.List<Win32_PerfFormattedData_NvspPortStats_HyperVVirtualSwitchPort>();
      // With the default ".", the path becomes \\.\root\cimv2, the local machine; any other name
      // is inserted verbatim as the host part.
      var connection = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
      // Connecting here makes an unreachable host or denied access raise from this call, before
      // any query is built.
      connection.Connect();
      var query = "select * from Win32_PerfFormattedData_NvspPortStats_HyperVVirtualSwitchPort";
      // A null or empty filter leaves the query unrestricted. Otherwise the text is appended
      // unchanged and must be a valid WQL condition, e.g. "Name = 'a'" gives "select * from
      // Win32_PerfFormattedData_NvspPortStats_HyperVVirtualSwitchPort where Name = 'a'".
      if (!string.IsNullOrEmpty(filter)) {
        query += " where " + filter;
      }
      var objectQuery = new System.Management.ObjectQuery(query);
      using (var enumerator = new System.Management.ManagementObjectSearcher(connection, objectQuery)) {
        // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
        // default 20 gives a 20-minute limit; it governs this search only, as Connect above ran
        // before it was set.
        enumerator.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
        // Get runs the query, and the collection is disposed when the loop ends, while the
        // wrappers keep their own references to each object.
        using (var results = enumerator.Get()) {
          foreach (System.Management.ManagementObject instance in results) {
            // One wrapper per returned object, added in the order the enumeration yields them.
            enumList.Add(new Win32_PerfFormattedData_NvspPortStats_HyperVVirtualSwitchPort(instance));
          }
        }
      }

      return enumList;
    }

  }

}
